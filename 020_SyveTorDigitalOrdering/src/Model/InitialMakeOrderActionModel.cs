/*
 * Holds the initial order choices: outlet or district id, process type and table number, where a
 * null table number is stored as an empty string.
 */
namespace SyveTor.DigitalOrdering.Model
{
    public class InitialMakeOrderActionModel
    {
        public int? OutletId;
        public int? DistrictId;
        public DoProcessType ProcessType;
        public string TableNumber;

        public InitialMakeOrderActionModel(int? outletId, int? districtId, DoProcessType processType, string tableNumber)
        {
            OutletId = outletId;
            DistrictId = districtId;
            ProcessType = processType;
            TableNumber = tableNumber ?? string.Empty;
        }
    }
}
