/*
 * Checks the Database row classes and the LuaDatabase API against shipped datasets. It covers
 * lookup by id with caching and reload, arrays read zero-based, two-level datasets, path queries,
 * lookups over whole tables, serialization, walking, visiting, printing, and a failing query.
 * Tests that touch the Lua stack record GetLuaTop first and compare or restore it afterwards, so
 * the shared VM is left as it was found for the next test in the collection.
 */
using System;
using System.Collections.Generic;
using Common;
using Database;
using UniLuax;
using Xunit;

namespace ClientTests
{
    // The Database tables read the shipped datasets (Assets/StreamingAssets/Database) through the
    // Lua VM that the "Lua" collection boots.
    [Collection("Lua")]
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit fills the LuaBoot parameter from the "Lua" collection's fixture; nothing needs
        /// storing, so the body is empty.
        /// </summary>
        public DatabaseTests(LuaBoot boot)
        {
        }

        [Fact]
        public void TableReadsRowsByIdKeysCacheAndReload()
        {
            Warriortrial floor = Warriortrial.Get(2);
            Assert.Equal("Floor 2", floor.name);
            Assert.Equal(2001, floor.mapid);
            // Assert.Same shows that Get caches rows: a second Get for the same id returns the
            // same object.
            Assert.Same(floor, Warriortrial.Get(2));
            // Ids with no row, whether 99 or 0, give null rather than throwing.
            Assert.Null(Warriortrial.Get(99));
            Assert.Null(Warriortrial.Get(0));

            Assert.Equal(new List<int> { 1, 2, 3 }, Warriortrial.GetKeys(true));
            Assert.Equal(3, Warriortrial.CacheAll());

            // After Reload, Get builds a new object, so rows cached before the reload are not
            // returned again.
            Assert.True(Warriortrial.Reload());
            Warriortrial reread = Warriortrial.Get(2);
            Assert.NotSame(floor, reread);
            Assert.Equal(240, reread.exp);
        }

        [Fact]
        public void ArrayFieldsComeOutZeroBased()
        {
            // The dataset's two-entry list comes out as a C# array, so award[1] is its second
            // entry.
            Warriortrial.Firstkillaward[] award = Warriortrial.Get(1).firstkillaward;
            Assert.Equal(2, award.Length);
            Assert.Equal(10002, award[1].m_id);
            Assert.Equal(1, award[1].m_num);
            // A row without the field gives null, not an empty array.
            Assert.Null(Warriortrial.Get(3).firstkillaward);

            // String-keyed rows; setpara is a DataTable of numbers or of nested arrays.
            Assert.Equal(15f, GlobalSetup.maxPlayDis);
            Common.DataTable steps = GlobalSetup.Get("pet_stronger").setpara;
            Assert.Equal(3, steps.GetArrayCount());
            // GetTable(1) is the second nested array and GetInteger(1) is that array's second
            // number; indices run 0 to 2, so GetValue(3) is null.
            Assert.Equal(2, steps.GetTable(1).GetInteger(1));
            Assert.Null(steps.GetValue(3));
            Assert.Equal(1.5f, GlobalSetup.Get("pet_warspeed").setpara.Get<float>(0));

            Pet pet = Pet.Get(1001);
            Assert.Equal(3, pet.EnhCost.GetArrayCount());
            Assert.Equal(5, pet.EnhCost.Get<Common.DataTable>(2).Get<int>(1));
            Assert.Equal(1.2f, pet.petwarModelScale);

            EquipIntensify level2 = EquipIntensify.Get(2);
            Assert.Equal(2, level2.materialcost[0].needNum);
            Assert.True(level2.allbonus[1].calcType);
            Assert.Equal(0.01f, level2.allbonus[1].value);
            // As with firstkillaward, an absent list field is null.
            Assert.Null(EquipIntensify.Get(3).allbonus);
        }

        [Fact]
        public void TwoLevelDatasetsReadByTypeAndByPath()
        {
            SigninAward[] awards = SigninAward.GetByType(1);
            Assert.Equal(2, awards.Length);
            // Array.Find is used because the test does not fix the order GetByType returns.
            SigninAward model = Array.Find(awards, a => a.ItemId == 10001);
            Assert.Equal("Model/Pet/pet_1001", model.ModelPath);
            Assert.Equal(new float[] { 0, 180, 0 }, model.ModelRotation);
            Assert.Equal(new float[] { 0, -0.5f, 0 }, model.ModelPosition);
            Assert.Equal(5, SigninAward.GetByTypeAndItemId(1, 10002).ItemNum);
            // An unknown type gives an empty array, unlike the null of a missing row or field.
            Assert.Empty(SigninAward.GetByType(7));

            Assert.Equal(270, DataCommom.GetPlayerExp(2, 2));
            // GetPlayerExp(a, b) reads player_base[a][b].Exp, which the print test shows; a
            // missing row gives 0.
            Assert.Equal(0, DataCommom.GetPlayerExp(9, 1));
        }

        [Fact]
        public void QueryValueReadsLoadedDatasets()
        {
            LuaDatabase db = LuaDatabase.sharedInstance;
            int top = db.GetLuaTop();

            // The result is unused; the call loads the dataset so the path query below can reach
            // Database.ChatCommon.
            ChatCommon.Get(1);
            Assert.Equal("Team up?", db.QueryValue<string>("Database.ChatCommon[2].sentence"));
            Assert.Null(db.QueryValue<string>("Database.ChatCommon[9].sentence"));

            Item.Get(10001);
            // This is the three-part form, naming dataset, row id and field; for a missing row an
            // int query gives 0.
            Assert.Equal(3, db.QueryValue<int>("item", 10002, "quality"));
            Assert.Equal(0, db.QueryValue<int>("item", 99999, "quality"));
            Assert.Equal(top, db.GetLuaTop());
        }

        [Fact]
        public void LookupsOverWholeTables()
        {
            EquipNewInten.ImproInfo[] slot0 = EquipNewInten.GetEquipImproInfoByCareerType(1, 0);
            // The keys come back as 2, 1, so the result keeps the method's own order rather than
            // sorting by key.
            Assert.Equal(new[] { 2, 1 }, Array.ConvertAll(slot0, i => i.key));
            Assert.Equal(10f, slot0[1].valueTwo);
            Assert.Null(EquipNewInten.GetEquipImproInfoByCareerType(1, 7));

            List<Dailyrecharge> monday = Dailyrecharge.GetDailyItemByDay(DayOfWeek.Monday);
            Assert.Equal(new[] { 60, 300 }, monday.ConvertAll(d => d.diamond));
            Assert.True(monday[1].reward[1].effect);
            Assert.False(monday[1].reward[0].effect);
            // (DayOfWeek)7 lies outside the enum's 0 to 6 range and yields null.
            Assert.Null(Dailyrecharge.GetDailyItemByDay((DayOfWeek)7));

            Assert.Equal("Double rewards", ServerStrings.ParseNotice("1001"));
            // An id with no entry, or text that is not an id, is returned unchanged.
            Assert.Equal("1003", ServerStrings.ParseNotice("1003"));
            Assert.Equal("Server text", ServerStrings.ParseNotice("Server text"));
        }

        // SerializeTable writes a table as a Lua constructor, numbers in the format set, and
        // DeserializeTable reads the text back to an equal table.
        [Fact]
        public void SerializedTableReadsBackEqual()
        {
            LuaDatabase db = LuaDatabase.sharedInstance;
            int top = db.GetLuaTop();
            // The C# escapes become the Lua source 'say \'hi\'\n', so the stored value is say 'hi'
            // followed by a newline.
            LuaTinker.Table mine = LuaSerializer.TableToStack(db.QueryStringValue<LuaTable>(
                "return { 7, 0.1, name = 'say \\'hi\\'\\n', ['two words'] = { ok = true, [2.5] = -3 } }"));
            try
            {
                db.SetNumberSerializedFormat("%.3f");
                // With "%.3f", every number is printed with three decimals, keys included: 7
                // becomes 7.000 and 2.5 becomes [2.500]. Names that are identifiers stay bare,
                // other keys are bracketed, strings are double-quoted, and every entry ends with a
                // comma.
                Assert.Equal("{[1]=7.000,[2]=0.100,name=\"say 'hi'\\n\",[\"two words\"]={[2.500]=-3.000,ok=true,},}",
                    db.SerializeTable(mine, true, true));

                string text = db.SerializeTable(mine);
                LuaTinker.Table back = LuaSerializer.TableToStack(db.DeserializeTable(text));
                Assert.Equal("say 'hi'\n", back.Get("name"));
                // Serializing the read-back table gives the same text, so the round trip loses
                // nothing.
                Assert.Equal(text, db.SerializeTable(back));
            }
            finally
            {
                // The finally block resets the format through the Lua script and pops the stack
                // even when an assertion fails, so later tests see the default format.
                db.DoString("DatabaseTool.SetNumberSerializedFormat(nil)");
                db.SetLuaTop(top);
            }
        }

        // WalkDataset hands each entry to the visitor's callback for its key type, into the rows
        // when recursive; VisitDataset calls C# delegates with the key and value as their types.
        [Fact]
        public void WalkAndVisitGoThroughADatasetsRows()
        {
            // The row is unused; the call loads warriortrial so PushDataset can find it.
            Warriortrial.Get(1);
            LuaDatabase db = LuaDatabase.sharedInstance;
            int top = db.GetLuaTop();
            // The table wraps what PushDataset leaves on the stack; SetLuaTop(top) at the end
            // removes it.
            LuaTinker.Table floors = new LuaTinker.Table(db.GetLuaState(), db.PushDataset("warriortrial"));

            List<string> rows = new List<string>();
            Func<int, LuaTinker.Table, bool> row = (id, t) => { rows.Add(id + " " + t.Get("name")); return false; };
            Assert.True(db.VisitDataset(floors, row, null, null, null, false));
            // Each callback returns false and all three rows still arrive in key order, so
            // returning false does not stop the visit.
            Assert.Equal(new[] { "1 Floor 1", "2 Floor 2", "3 Floor 3" }, rows);

            List<string> fields = new List<string>();
            Assert.True(db.WalkDataset(floors, null, null, S => { fields.Add(S.ToString(1)); return 0; }));
            // "mapid" shows up once per row, so the walk reaches into the rows, while the
            // dataset's name key is never passed to the callback.
            Assert.Equal(3, fields.FindAll(f => f == "mapid").Count);
            Assert.DoesNotContain(LuaDatabase.DATASET_KEY_NAME, fields);
            db.SetLuaTop(top);
        }

        // PrintDataset prints the dataset's name, then each entry on its own line by depth.
        [Fact]
        public void PrintDatasetPrintsItsRows()
        {
            DataCommom.GetPlayerExp(1, 1);
            LuaDatabase db = LuaDatabase.sharedInstance;
            int top = db.GetLuaTop();

            string log = LuaTests.Capture(() => db.PrintDataset(new LuaTinker.Table(db.GetLuaState(), db.PushDataset("player_base"))));

            // Each depth adds two spaces, and Exp = 110 is the value GetPlayerExp(1, 2) returns.
            Assert.Contains(string.Join(Environment.NewLine, "player_base", "  [1]", "    [1]", "      Exp = 100", "    [2]", "      Exp = 110", "  [2]"), log);
            db.SetLuaTop(top);
        }

        // A query whose path does not resolve holds no table: reading from it throws
        // LuaRuntimeException, as UniLua does, and the database goes on answering.
        [Fact]
        public void ReadingAnUnresolvedQueryThrowsAndTheDatabaseGoesOn()
        {
            Assert.Equal(110, DataCommom.GetPlayerExp(1, 2));
            int top = LuaDatabase.sharedInstance.GetLuaTop();

            // player_base[1] holds only [1] and [2], so [3] does not resolve.
            using (LuaDatabase.Query query = LuaDatabase.sharedInstance.CreateQuery("player_base[1][3]"))
            {
                Assert.Throws<UniLua.LuaRuntimeException>(() => query.RawGetInt("Exp"));
            }

            // The stack top is unchanged after the throw and the Dispose of the using block.
            Assert.Equal(top, LuaDatabase.sharedInstance.GetLuaTop());
            Assert.Equal(270, DataCommom.GetPlayerExp(2, 2));
        }
    }
}
