// Stand-in for WellFired uSequencer's USPropertyInfo: one animated property, its base value and curves.
using System.Collections.Generic;
using UnityEngine;

namespace WellFired
{
    public class USPropertyInfo : ScriptableObject
    {
        public string propertyName;
        public string fieldName;
        public Component Component;
        public PropertyTypeInfo PropertyType;
        public bool baseBool;
        public Color baseColour;
        public double baseDouble;
        public float baseFloat;
        public int baseInt;
        public long baseLong;
        public Quaternion baseQuat;
        public Vector2 baseVector2;
        public Vector3 baseVector3;
        public Vector4 baseVector4;
        public List<USInternalCurve> curves;
    }
}
