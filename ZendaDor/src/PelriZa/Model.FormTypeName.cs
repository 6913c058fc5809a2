/*
 * Declares FormTypeName, an enum nested in Model; its fifteen members take values 0 to 14 in
 * listed order, so reordering renumbers them.
 */
using System.Web;

namespace PelriZa
{
    public partial class Model
    {
        public enum FormTypeName
        {
            ClientWise, ScripWise, StockExchnageWise, ExchangeVarMargin, ClientIdModification, CPDetails,
            OTRDetails, RunningBalance, DelSharesDemat, ControlStatement, CollateralStatement, FamilyWise,
            BranchWise, NetOutStanding, ShortageDelivery
        }
        
    }
}
