using System.Collections.Generic;
using UnityEngine;
using UniScene;

namespace PelnoTra
{
    // The local player's pet models kept across scenes.
    public class PetsData : List<PetsData.PetModel>
    {
        public class PetModel
        {
            public EntitySkin skin;
            // the object holding the model
            public GameObject trans;
        }
    }
}
