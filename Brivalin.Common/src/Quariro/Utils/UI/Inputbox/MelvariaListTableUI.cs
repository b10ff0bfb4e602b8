using System;
using System.Data;
using Brivalin.Quariro.Utils.Core;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    /// <summary>
    /// The pick list of MelvariaEditJoinCom over its ListTableEvent table; the picked row becomes the
    /// event's SelectRow and fills the owner's boxes (the Desplay column into the short name).
    /// </summary>
    public class MelvariaListTableUI : ListTableUI
    {
        private readonly MelvariaEditJoinCom owner;

        public MelvariaListTableUI(MelvariaEditJoinCom owner)
            : base(owner.ListTableEvent.DataTable, owner.ListTableEvent.ShortName, owner.ListTableEvent.Name)
        {
            this.owner = owner;
        }

        protected override void OnPick(DataRow row)
        {
            ListTableEvent ev = owner.ListTableEvent;
            string shortName = Convert.ToString(row[ev.ShortName]);
            string name = Convert.ToString(row[ev.Name]);
            ev.SelectRow = new SelectRowEvent { ShortName = shortName, Name = name, Row = row };
            owner.ShortName = Convert.ToString(row[ev.Desplay]);
            owner.FullName = name;
        }
    }
}
