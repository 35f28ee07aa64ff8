namespace MountAndPet
{
    // One property of a pet: BattlePropInfo key and value.
    public class PropsDefine
    {
        public int key;
        public float value;

        public PropsDefine(int key, float value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
