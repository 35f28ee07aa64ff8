/*
 * Rebuilds a USSequencer object hierarchy from a Lua table. The static constructor registers one
 * deserializer per type with LuaSerializer, so every nested ReadTableValue or ReadTableValues call
 * for these types runs the lambdas here. C# runs it before any static member is first used, so the
 * registrations exist before Deserialize starts. Scene references are stored as hierarchy path
 * strings and resolved against the live scene by FindGameObjectInScene. Both Deserialize overloads
 * turn their input into a table, hand it to _Deserialize, and restore the shared Lua stack
 * afterwards.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLuax;
using UniLua;
using UnityEngine;

namespace WellFired
{
    public static class USSequencer_Deserializer
    {		
        /// <summary>
        /// Tries GameObject.Find on the whole path first. Unity's Find skips inactive objects, so
        /// on failure the path is resolved by walking children instead. For example, with
        /// "Root/Cam/Lens" the walk finds "Root" and then child "Cam", then child "Lens", and it
        /// yields null as soon as any segment is missing.
        /// </summary>
        public static GameObject FindGameObjectInScene(string path) 
        {
			GameObject retObj = GameObject.Find(path);
            if (retObj == null) 
            {
				string[] dirs = path.Split ('/');
				if (dirs.Length > 0) 
                {
					// The first segment must still be an active root that GameObject.Find can see,
					// or the method falls through and returns null.
					GameObject obj = GameObject.Find (dirs [0]);
					if (obj != null) 
                    {
						Transform tf = obj.transform;
						// The loop stops early once a segment is not found, leaving tf null.
						for (int i=1; i < dirs.Length && tf != null; i++) 
                        {
							tf = tf.FindChild (dirs [i]);
						}
						return tf ? tf.gameObject : null;
					}
				}
			}
			// This is reached with the direct match, or with null when the first segment itself
			// was not found.
			return retObj;
		}
		
        static USSequencer_Deserializer()
        {
            // Transform and GameObject are read only from their "hierarchyPath" entry, so they
            // come back null when that object is not in the scene at load time.
            LuaSerializer.RegisterUserDataDeserializer<UnityEngine.Transform>((UniLuax.LuaTinker.Table table) => 
            {
				string path = table.Get<string>("hierarchyPath");
				GameObject obj = FindGameObjectInScene(path);
                return obj ? obj.transform : null;
            });
			LuaSerializer.RegisterUserDataDeserializer<UnityEngine.GameObject>((UniLuax.LuaTinker.Table table) => 
            {
				string path = table.Get<string>("hierarchyPath");
				GameObject obj = FindGameObjectInScene(path);
                return obj;
            });
            // Component and AudioClip deserializers always return null, so the Component read by
            // the USPropertyInfo deserializer below always gets null.
            LuaSerializer.RegisterUserDataDeserializer<UnityEngine.Component>((UniLuax.LuaTinker.Table table) => 
            {
                object c = null;
                return c;
            });
            LuaSerializer.RegisterUserDataDeserializer<UnityEngine.AudioClip>((UniLuax.LuaTinker.Table table) =>
            {
                object v = null;
                return v;
            });

            LuaSerializer.RegisterUserDataDeserializer<SplineKeyframe>((UniLuax.LuaTinker.Table table) =>
            {
                // The position comes from array entries 0, 1 and 2 of the table, with 0f passed as
                // the fallback for each.
                var keyFrame = ScriptableObject.CreateInstance<SplineKeyframe>();
                keyFrame.Position = new Vector3(table.ArrayGet(0,0f),table.ArrayGet(1,0f),table.ArrayGet(2,0f));
                return keyFrame;
            });
			
			LuaSerializer.RegisterUserDataDeserializer<USInternalCurve>((UniLuax.LuaTinker.Table table) =>
            {
                USInternalCurve curve = ScriptableObject.CreateInstance<USInternalCurve>();
                curve.Duration = table.Get<float>("Duration");
                // The nested curve is read through whatever deserializer is registered for
                // AnimationCurve elsewhere.
                curve.UnityAnimationCurve = LuaSerializer.ReadTableValue<AnimationCurve>(table, "UnityAnimationCurve");
                return curve;
            });

            LuaSerializer.RegisterUserDataDeserializer<USPropertyInfo>((UniLuax.LuaTinker.Table table) =>
            {
                USPropertyInfo propertyInfo = ScriptableObject.CreateInstance<USPropertyInfo>();
                if (propertyInfo != null)
                {
                    // PropertyType is read first. When it is Invalid, the instance is returned
                    // with no other field set.
                    var type  = LuaSerializer.ReadTableValue<PropertyTypeInfo>(table, "PropertyType");
                    if(type != PropertyTypeInfo.Invalid)
                    {
                        propertyInfo.propertyName = table.Get<string>("propertyName");
                        propertyInfo.fieldName = table.Get<string>("fieldName");
                        propertyInfo.Component = LuaSerializer.ReadTableValue<Component>(table, "Component");
                        propertyInfo.PropertyType = type;

                        // Only the base field that matches the property type is read. The other
                        // base fields keep their defaults.
                        switch(propertyInfo.PropertyType)
                        {
                            case PropertyTypeInfo.Bool:
                                propertyInfo.baseBool = table.Get<bool>("baseBool");
                                break;
                            case PropertyTypeInfo.Colour:
                                propertyInfo.baseColour = LuaSerializer.ReadTableValue<Color>(table, "baseColour");
                                break;
                            case PropertyTypeInfo.Double:
                                propertyInfo.baseDouble = table.Get<double>("baseDouble");
                                break;
                            case PropertyTypeInfo.Float:
                                propertyInfo.baseFloat = table.Get<float>("baseFloat");
                                break;
                            case PropertyTypeInfo.Int:
                                propertyInfo.baseInt = table.Get<int>("baseInt");
                                break;
                            case PropertyTypeInfo.Long:
                                propertyInfo.baseLong = table.Get<long>("baseLong");
                                break;
                            case PropertyTypeInfo.Quat:
                                propertyInfo.baseQuat = LuaSerializer.ReadTableValue<Quaternion>(table, "baseQuat");
                                break;
                            case PropertyTypeInfo.Vector2:
                                propertyInfo.baseVector2 = LuaSerializer.ReadTableValue<Vector2>(table, "baseVector2");
                                break;
                            case PropertyTypeInfo.Vector3:
                                propertyInfo.baseVector3 = LuaSerializer.ReadTableValue<Vector3>(table, "baseVector3");
                                break;
                            case PropertyTypeInfo.Vector4:
                                propertyInfo.baseVector4 = LuaSerializer.ReadTableValue<Vector4>(table, "baseVector4");
                                break;
                            // Types not listed here leave every base field unset, but their curves
                            // are still read.
                            default:
                                break;
                        }
                        propertyInfo.curves = LuaSerializer.ReadTableValueList<USInternalCurve>(table, "curves");
                    }                    
                }
                return propertyInfo;
            });			
			LuaSerializer.RegisterUserDataDeserializer<Spline>((UniLuax.LuaTinker.Table table) => 
            {
                // Only SplineColor is restored on the new spline.
                var ret = new Spline();
                ret.SplineColor = LuaSerializer.ReadTableValue<Color>(table, "SplineColor");
                return ret;
            });
			
            // Events and timelines hand the whole table to their extension ReadFromTable methods,
            // which pick the concrete instance through the out parameter.
            LuaSerializer.RegisterUserDataDeserializer<USEventBase>((UniLuax.LuaTinker.Table table) =>
            {
                USEventBase evt = null;
                USEventExtensions.ReadFromTable(table, out evt);
                return evt;
            });
            LuaSerializer.RegisterUserDataDeserializer<USTimelineBase>((UniLuax.LuaTinker.Table table) =>
            {
                USTimelineBase timeline = null;
                USTimelineExtensions.ReadFromTable(table, out timeline);
                return timeline;
            });			
			LuaSerializer.RegisterUserDataDeserializer<USObserverKeyframe>((L) => 
            {
                var keyframe = ScriptableObject.CreateInstance<USObserverKeyframe>();
                if (keyframe != null)
                {
                    keyframe.cameraPath = L.Get<string>("cameraPath");
                    // The fired flag is reset so the keyframe starts unfired, whatever state was
                    // saved.
                    keyframe.fired = false;
                    keyframe.FireTime = L.Get<float>("FireTime");
                    // The camera is found through the Transform deserializer's path lookup.
                    // KeyframeCamera stays unset if the transform is missing or has no Camera
                    // component.
                    var trans = LuaSerializer.ReadTableValue<Transform>(L, "KeyframeCamera");
					if(trans) {
						Camera camera = trans.GetComponent<Camera>();
						if (camera)
                    	{
                        	keyframe.KeyframeCamera = camera;
                    	}
					}                    
                }
                return keyframe;
            });
            LuaSerializer.RegisterUserDataDeserializer<USTimelineContainer>((UniLuax.LuaTinker.Table table) => 
            {
                // Each container gets a new GameObject named from the table. Its timelines are
                // read and then parented under that object.
                GameObject go = new GameObject(LuaSerializer.ReadTableValue<string>(table, "Name"));
                USTimelineContainer ret = go.RequireComponent<USTimelineContainer>();
                ret.affectedObjectPath = LuaSerializer.ReadTableValue<string>(table, "affectedObjectPath");
                ret.AffectedObject = LuaSerializer.ReadTableValue<Transform>(table, "AffectedObject");
                ret.Index = LuaSerializer.ReadTableValue<int>(table, "Index");
                var tls = LuaSerializer.ReadTableValues<USTimelineBase>(table, "Timelines");
                tls.ParentTo(go.transform);
                return ret;
            });
        }

            /// <summary>
            /// Returns null for a null table. externalDataHandler sees the raw table before any
            /// field is read.
            /// </summary>
            private static USSequencer _Deserialize(LuaTinker.Table table, Action<LuaTinker.Table> externalDataHandler)
            {
				USSequencer retSequencer = null;
				if(table != null) 
                {
					if(externalDataHandler != null)
						externalDataHandler(table);

					GameObject go = new GameObject(table.Get<string>("Name"));
					// The root is kept inactive while components are added and children attached.
					// Unity then defers their Awake and OnEnable until SetActive(true), when all
					// settings are filled in.
					go.SetActive(false);
					retSequencer = go.AddComponent<USSequencer>();
					retSequencer.Duration = table.Get<float>("Duration");
					retSequencer.IsLoopping = table.Get<bool>("IsLoopping");
					retSequencer.IsPingPonging = table.Get<bool>("IsPingPonging");
					retSequencer.PlaybackRate = table.Get<float>("PlaybackRate");
					retSequencer.UpdateOnFixedUpdate = table.Get<bool>("UpdateOnFixedUpdate");
					retSequencer.Version = table.Get<int>("Version");
					var observedObjects = LuaSerializer.ReadTableValues<Transform>(table, "ObservedObjects");
					var timeContainers = LuaSerializer.ReadTableValues<USTimelineContainer>(table, "TimelineContainers");
					// Containers are created as separate objects and only here become children of
					// the sequencer's root.
					timeContainers.ParentTo(go.transform);
					table.Remove();
					go.SetActive(true);
				}
				return retSequencer;
			}
			
            public static USSequencer Deserialize(UniLuax.LuaTable data, Action<LuaTinker.Table> externalDataHandler = null)
            {
                USSequencer seq = null;
                // The stack top is recorded before conversion and restored in finally. Whatever
                // the conversion and nested reads leave on the shared Lua stack is then dropped,
                // even if a read throws.
                var L = LuaDatabase.sharedInstance.GetLuaState();
                int top = L.GetTop();
                try
                {
                    var table = LuaSerializer.TableToStack(data);                    
                    if (table != null)
                    {
                        // When conversion yields no table, the result stays null.
                        seq = _Deserialize(table, externalDataHandler);
                    }
                }
                finally
                {
                    L.SetTop(top);
                }
                return seq;
            }
            public static USSequencer Deserialize(string data, Action<LuaTinker.Table> externalDataHandler = null)
            {
                USSequencer seq = null;
                var L = LuaDatabase.sharedInstance.GetLuaState();
                LuaTinker.Table tab = null;
                int top = L.GetTop();
                try
                {
                    // Unlike the other overload, the string is first parsed into a Lua table by
                    // LuaDatabase. The stack is then handled the same way.
                    tab = LuaSerializer.TableToStack(LuaDatabase.sharedInstance.DeserializeTable(data));
                    if (tab != null)
                    {
                        seq = _Deserialize(tab, externalDataHandler);
                    }
                }
                finally
                {
                    L.SetTop(top);
                }
                return seq;
            }
	}
}
