/*
 * Adds per-type helpers to MessageSerializer that read and write single records and lists of
 * records on binary streams. A single read builds a new instance and lets it deserialize itself,
 * and a single write calls the record's own Serialize. A list is a short count followed by that
 * many records back to back. When reading, a count of zero or below yields null instead of an
 * empty list; when writing, a null list is sent as count 0, the same as an empty list.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public partial class MessageSerializer
  {
    #region List & Serializer Custom
    /// <summary>
    /// Reads the count with ReadInt16 (two bytes) and then exactly that many records through
    /// Read_SwitchVariantInfo; for example, a count of 3 consumes two bytes plus three records.
    /// </summary>
    public static List<SwitchVariantInfo> ReadList_SwitchVariantInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      // The early return reads nothing past the count, so a zero count costs only those two bytes.
      if (count <= 0) return null;

      var value = new List<SwitchVariantInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SwitchVariantInfo(s));
      }
      return value;
    }
    /// <summary>
    /// Delegates to the record's own Serialize; a null value has no instance to call it on and
    /// throws NullReferenceException.
    /// </summary>
    public static void Write_SwitchVariantInfo(BinaryWriter s, SwitchVariantInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// The count goes first so the reader knows how many records follow; the cast to short holds
    /// counts only up to 32767, so 40000 would be written as -25536.
    /// </summary>
    public static void WriteList_SwitchVariantInfo(BinaryWriter s, List<SwitchVariantInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        // A null list is written exactly like an empty one, so a reader cannot tell the two apart.
        Write_Int16(s, (short)0);
      }
    }
    /// <summary>
    /// Returns a new SignItem filled from the stream; the byte count from Deserialize is not passed
    /// on.
    /// </summary>
    public static SignItem Read_SignItem(BinaryReader s)
    {
      var value = new SignItem();
      value.Deserialize(s);
      return value;
    }
    public static List<SignItem> ReadList_SignItem(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      // Capacity is preset to the count, which lies between 1 and 32767 here because counts of
      // zero or below returned earlier.
      var value = new List<SignItem>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SignItem(s));
      }
      return value;
    }
    public static void Write_SignItem(BinaryWriter s, SignItem value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Records are written in list order and ReadList_SignItem adds them back in that order, so
    /// indices are preserved.
    /// </summary>
    public static void WriteList_SignItem(BinaryWriter s, List<SignItem> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    /// <summary>
    /// Reading starts at the stream's current position, so everything before this record must
    /// already have been consumed.
    /// </summary>
    public static SignInInfo Read_SignInInfo(BinaryReader s)
    {
      var value = new SignInInfo();
      value.Deserialize(s);
      return value;
    }
    public static List<SignInInfo> ReadList_SignInInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      // A negative count such as -1 is treated like 0: null is returned and nothing after the
      // count is read.
      if (count <= 0) return null;

      var value = new List<SignInInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SignInInfo(s));
      }
      return value;
    }
    public static void Write_SignInInfo(BinaryWriter s, SignInInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Calls each element's Serialize directly, which does the same as going through
    /// Write_SignInInfo.
    /// </summary>
    public static void WriteList_SignInInfo(BinaryWriter s, List<SignInInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static SkillInfo Read_SkillInfo(BinaryReader s)
    {
      var value = new SkillInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// With a count of 2 the loop calls Read_SkillInfo twice, each call starting where the previous
    /// record ended.
    /// </summary>
    public static List<SkillInfo> ReadList_SkillInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<SkillInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SkillInfo(s));
      }
      return value;
    }
    public static void Write_SkillInfo(BinaryWriter s, SkillInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// One short count, then records with no separators between them, which is the layout
    /// ReadList_SkillInfo expects.
    /// </summary>
    public static void WriteList_SkillInfo(BinaryWriter s, List<SkillInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static SkillSlotInfo Read_SkillSlotInfo(BinaryReader s)
    {
      var value = new SkillSlotInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// If the stream ends before both count bytes are read, ReadInt16 throws EndOfStreamException
    /// and no list is returned.
    /// </summary>
    public static List<SkillSlotInfo> ReadList_SkillSlotInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<SkillSlotInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SkillSlotInfo(s));
      }
      return value;
    }
    public static void Write_SkillSlotInfo(BinaryWriter s, SkillSlotInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Writing a null list still emits a count, so the reader always finds the two count bytes it
    /// expects.
    /// </summary>
    public static void WriteList_SkillSlotInfo(BinaryWriter s, List<SkillSlotInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static OpenSlot Read_OpenSlot(BinaryReader s)
    {
      var value = new OpenSlot();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Unlike the other list readers, this one fills an OpenSlot_List created with the count,
    /// adding records through its Add method.
    /// </summary>
    public static OpenSlot_List ReadList_OpenSlot(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new OpenSlot_List(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_OpenSlot(s));
      }
      return value;
    }
    public static void Write_OpenSlot(BinaryWriter s, OpenSlot value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Takes an OpenSlot_List and uses its Count and indexer; null is written as count 0.
    /// </summary>
    public static void WriteList_OpenSlot(BinaryWriter s, OpenSlot_List value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static TalentInfo Read_TalentInfo(BinaryReader s)
    {
      var value = new TalentInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Returns null rather than an empty list for count 0, so callers must check for null before
    /// iterating.
    /// </summary>
    public static List<TalentInfo> ReadList_TalentInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<TalentInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_TalentInfo(s));
      }
      return value;
    }
    public static void Write_TalentInfo(BinaryWriter s, TalentInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Every element must be non-null, since Serialize is called on each one in turn.
    /// </summary>
    public static void WriteList_TalentInfo(BinaryWriter s, List<TalentInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static acceptedAimTask Read_acceptedAimTask(BinaryReader s)
    {
      var value = new acceptedAimTask();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Follows the same layout as the other list readers: a short count, then that many
    /// acceptedAimTask records.
    /// </summary>
    public static List<acceptedAimTask> ReadList_acceptedAimTask(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<acceptedAimTask>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_acceptedAimTask(s));
      }
      return value;
    }
    public static void Write_acceptedAimTask(BinaryWriter s, acceptedAimTask value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Each element serializes itself, so the bytes per record are whatever
    /// acceptedAimTask.Serialize writes.
    /// </summary>
    public static void WriteList_acceptedAimTask(BinaryWriter s, List<acceptedAimTask> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static acceptedBaseTask Read_acceptedBaseTask(BinaryReader s)
    {
      var value = new acceptedBaseTask();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// For a count of 5, five records are read one after another and added in stream order.
    /// </summary>
    public static List<acceptedBaseTask> ReadList_acceptedBaseTask(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<acceptedBaseTask>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_acceptedBaseTask(s));
      }
      return value;
    }
    public static void Write_acceptedBaseTask(BinaryWriter s, acceptedBaseTask value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Because 0 is written for null, an empty acceptedBaseTask list reads back as null, not as an
    /// empty list.
    /// </summary>
    public static void WriteList_acceptedBaseTask(BinaryWriter s, List<acceptedBaseTask> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static SubmittedTaskInfo Read_SubmittedTaskInfo(BinaryReader s)
    {
      var value = new SubmittedTaskInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// The list is built only after a positive count is read; otherwise no list object is created.
    /// </summary>
    public static List<SubmittedTaskInfo> ReadList_SubmittedTaskInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<SubmittedTaskInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_SubmittedTaskInfo(s));
      }
      return value;
    }
    public static void Write_SubmittedTaskInfo(BinaryWriter s, SubmittedTaskInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// The short count must match the number of records that follow; a list longer than 32767
    /// entries does not fit in it.
    /// </summary>
    public static void WriteList_SubmittedTaskInfo(BinaryWriter s, List<SubmittedTaskInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    /// <summary>
    /// Each call creates its own instance, so records in a list never share state.
    /// </summary>
    public static TeamMemberInfo Read_TeamMemberInfo(BinaryReader s)
    {
      var value = new TeamMemberInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Reads records until the count is reached; the loop has no other stopping condition.
    /// </summary>
    public static List<TeamMemberInfo> ReadList_TeamMemberInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<TeamMemberInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_TeamMemberInfo(s));
      }
      return value;
    }
    public static void Write_TeamMemberInfo(BinaryWriter s, TeamMemberInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Null and empty lists produce the same single count field of 0.
    /// </summary>
    public static void WriteList_TeamMemberInfo(BinaryWriter s, List<TeamMemberInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static NearTeamInfo Read_NearTeamInfo(BinaryReader s)
    {
      var value = new NearTeamInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Counts of zero or below return null before the list's capacity is set, so capacity is never
    /// given a negative value.
    /// </summary>
    public static List<NearTeamInfo> ReadList_NearTeamInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<NearTeamInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_NearTeamInfo(s));
      }
      return value;
    }
    public static void Write_NearTeamInfo(BinaryWriter s, NearTeamInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Writes the count, then calls each record's Serialize in index order.
    /// </summary>
    public static void WriteList_NearTeamInfo(BinaryWriter s, List<NearTeamInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static TeamMemberLocation Read_TeamMemberLocation(BinaryReader s)
    {
      var value = new TeamMemberLocation();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Each record is read right after the previous one, so a record that reads the wrong number of
    /// bytes shifts every later record.
    /// </summary>
    public static List<TeamMemberLocation> ReadList_TeamMemberLocation(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<TeamMemberLocation>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_TeamMemberLocation(s));
      }
      return value;
    }
    public static void Write_TeamMemberLocation(BinaryWriter s, TeamMemberLocation value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// The count written here is the one ReadList_TeamMemberLocation reads back with ReadInt16.
    /// </summary>
    public static void WriteList_TeamMemberLocation(BinaryWriter s, List<TeamMemberLocation> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static FightingCapacityInfo Read_FightingCapacityInfo(BinaryReader s)
    {
      var value = new FightingCapacityInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// Returns null for a non-positive count; otherwise a list holding exactly count entries.
    /// </summary>
    public static List<FightingCapacityInfo> ReadList_FightingCapacityInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<FightingCapacityInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_FightingCapacityInfo(s));
      }
      return value;
    }
    public static void Write_FightingCapacityInfo(BinaryWriter s, FightingCapacityInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// A null element in the list throws on its Serialize call, after the earlier elements have
    /// already been written.
    /// </summary>
    public static void WriteList_FightingCapacityInfo(BinaryWriter s, List<FightingCapacityInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    public static WakeInfo Read_WakeInfo(BinaryReader s)
    {
      var value = new WakeInfo();
      value.Deserialize(s);
      return value;
    }
    /// <summary>
    /// The last list reader here: a short count, then that many WakeInfo records read in order.
    /// </summary>
    public static List<WakeInfo> ReadList_WakeInfo(BinaryReader s)
    {
      var count = s.ReadInt16();
      if (count <= 0) return null;

      var value = new List<WakeInfo>(count);
      for (var i = 0; i < count; i++)
      {
        value.Add(Read_WakeInfo(s));
      }
      return value;
    }
    public static void Write_WakeInfo(BinaryWriter s, WakeInfo value)
    {
      value.Serialize(s);
    }
    /// <summary>
    /// Writes a null or empty list as a count of 0, otherwise the count and then each record.
    /// </summary>
    public static void WriteList_WakeInfo(BinaryWriter s, List<WakeInfo> value)
    {
      if (value != null)
      {
        Write_Int16(s, (short)value.Count);
        for (var i = 0; i < value.Count; i++)
        {
          value[i].Serialize(s);
        }
      }
      else
      {
        Write_Int16(s, (short)0);
      }
    }
    #endregion


  } // end of class MessageSerializer
} // end of namespace Network.Messages
