/*
 * Immutable record of a DocuWare cabinet or document tray, with an optional assigned cabinet id,
 * that displays itself by name.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToDocuWare
{
    public class Cabinet
    {
        public readonly string Id;
        public readonly string Name;
        public readonly bool IsBasket;
        public readonly string AssignedCabinetId;

        public Cabinet(string id, string name, bool isBasket, string assignedCabinetId)
        {
            Id = id;
            Name = name;
            IsBasket = isBasket;
            AssignedCabinetId = assignedCabinetId;
        }

        /// <summary>
        /// A tray shows its name followed by " (Document Tray)"; a cabinet shows only its name.
        /// </summary>
        public override string ToString() => Name + (IsBasket ? " (Document Tray)" : "");
    }
}
