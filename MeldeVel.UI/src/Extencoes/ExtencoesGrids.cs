/*
 * Strips a context menu down to the items whose text is in the keep list, collecting the rest
 * first and removing them after the scan.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeldeVel.UI.Extencoes
{
    public static class ExtencoesGrids
    {
        public static void RemoverMenusExportacaoDesnecessarios(this ContextMenuStrip menuStrip, List<string> menusParaFicar)
        {
            List<ToolStripItem> removidos = new List<ToolStripItem>();
            for (int i = 0; i < menuStrip.Items.Count; i++)
            {
                ToolStripItem item = menuStrip.Items[i];
                // Matching is exact and case-sensitive, so an empty keep list removes every item.
                if (!menusParaFicar.Contains(item.Text))
                {
                    removidos.Add(item);
                }
            }

            // Removing inside the indexed loop would shift later items down and skip some, hence
            // the separate pass.
            removidos.ForEach(m => menuStrip.Items.Remove(m));
        }
    }
}
