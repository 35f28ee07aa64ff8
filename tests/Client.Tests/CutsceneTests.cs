/*
 * Checks that USSequencer_Deserializer turns a cutscene description into a sequencer GameObject
 * tree. One test feeds it a LuaTable queried from the shared Lua VM and the other feeds it Lua
 * text. Each test first makes the scene object the container points at by hierarchy path. It then
 * reads the built tree by child index and destroys both objects at the end.
 */
using UniLuax;
using UnityEngine;
using WellFired;
using Xunit;

namespace ClientTests
{
    [Collection("Lua")]
    public class CutsceneTests
    {
        // A cutscene written as a Lua table becomes a sequencer: a container on a scene object, a
        // colour property timeline with its curve and an event timeline with its event.
        [Fact]
        public void CutsceneIsBuiltFromALuaTable()
        {
            // The container's AffectedObject must resolve to this object through hierarchyPath
            // 'CutsceneHero', so the object has to exist before Deserialize runs.
            GameObject hero = new GameObject("CutsceneHero");
            LuaTable data = LuaDatabase.sharedInstance.QueryStringValue<LuaTable>(@"return {
                Name = 'Intro', Duration = 4, PlaybackRate = 1, IsLoopping = true, Version = 2,
                TimelineContainers = { {
                    Name = 'Hero', Index = 1, affectedObjectPath = 'CutsceneHero',
                    AffectedObject = { hierarchyPath = 'CutsceneHero' },
                    Timelines = {
                        { Type = 'USTimelineProperty', Name = 'Tint', Properties = { {
                            PropertyType = 'Colour', propertyName = 'color', baseColour = { 1, 0.5, 0.25, 1 },
                            curves = { { Duration = 4, UnityAnimationCurve = { keys = { { 0, 0 }, { 4, 1 } } } } } } } },
                        { Type = 'USTimelineEvent', Name = 'Cues', Events = { { Name = 'Shake', FireTime = 1.5, Duration = 0.5 } } },
                    } } } }");

            USSequencer seq = USSequencer_Deserializer.Deserialize(data);

            Assert.Equal("Intro", seq.name);
            Assert.True(seq.gameObject.activeSelf);
            Assert.Equal(4f, seq.Duration);
            Assert.True(seq.IsLoopping);
            Assert.Equal(2, seq.Version);
            // Containers are expected as the sequencer's children, and timelines as the
            // container's children, in the order of their Lua lists.
            USTimelineContainer container = seq.transform.GetChild(0).GetComponent<USTimelineContainer>();
            Assert.Same(hero.transform, container.AffectedObject);
            Assert.Equal(1, container.Index);
            Assert.Equal(2, container.transform.childCount);

            USPropertyInfo tint = container.transform.GetChild(0).GetComponent<USTimelineProperty>().Properties[0];
            Assert.Equal(PropertyTypeInfo.Colour, tint.PropertyType);
            // The Lua array { 1, 0.5, 0.25, 1 } is read as r, g, b, a.
            Assert.Equal(new Color(1f, 0.5f, 0.25f, 1f), tint.baseColour);
            Assert.Equal(4f, tint.curves[0].Duration);
            // keys[1] is the second Lua pair { 4, 1 }, giving time 4 and value 1, since the Lua
            // list counts from 1 and the C# array from 0.
            Keyframe end = tint.curves[0].UnityAnimationCurve.keys[1];
            Assert.Equal(4f, end.time);
            Assert.Equal(1f, end.value);

            // Assert.Single also hands back the one event, which has to sit under the timeline's
            // object for Events to find it.
            USEventBase shake = Assert.Single(container.transform.GetChild(1).GetComponent<USTimelineEvent>().Events);
            Assert.Equal("Shake", shake.name);
            Assert.Equal(1.5f, shake.FireTime);
            Assert.Equal(0.5f, shake.Duration);

            // The sequencer and the hero are scene objects this test made, so it removes them
            // itself.
            Object.Destroy(seq.gameObject);
            Object.Destroy(hero);
        }

        // The same from a Lua table given as text, which the DatabaseTool script reads back.
        [Fact]
        public void CutsceneIsBuiltFromLuaText()
        {
            // A name of its own keeps this path lookup apart from the other test's CutsceneHero.
            GameObject hero = new GameObject("TextHero");

            // The text has no leading 'return' and leaves out PlaybackRate, IsLoopping and
            // Version, none of which this test checks.
            USSequencer seq = USSequencer_Deserializer.Deserialize(@"{ Name = 'Outro', Duration = 2,
                TimelineContainers = { { Name = 'Hero', Index = 1, affectedObjectPath = 'TextHero',
                    AffectedObject = { hierarchyPath = 'TextHero' },
                    Timelines = { { Type = 'USTimelineEvent', Name = 'Cues', Events = { { Name = 'Fade', FireTime = 0.5, Duration = 1 } } } } } } }");

            Assert.Equal("Outro", seq.name);
            Assert.Equal(2f, seq.Duration);
            USTimelineContainer container = seq.transform.GetChild(0).GetComponent<USTimelineContainer>();
            Assert.Same(hero.transform, container.AffectedObject);
            Assert.Equal("Fade", Assert.Single(container.transform.GetChild(0).GetComponent<USTimelineEvent>().Events).name);

            Object.Destroy(seq.gameObject);
            Object.Destroy(hero);
        }
    }
}
