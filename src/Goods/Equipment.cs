namespace Goods
{
    // What kind of equipment a piece is: Type is its gear slot, 0-7 (weapon, shoulder, head, legs,
    // clothes, wrists, hands, belt).
    public class Equipment
    {
        public int Type;
    }
}
