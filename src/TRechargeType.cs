// The kinds of goods the platform's price list holds; the names are the list's category strings.
// Every real kind lies between cash and all (RechargeData.GetPayData walks them in order).
public enum TRechargeType
{
    cash,       // diamonds bought for money
    props,      // item bundles bought directly (the discount push)
    all,        // the whole list
}
