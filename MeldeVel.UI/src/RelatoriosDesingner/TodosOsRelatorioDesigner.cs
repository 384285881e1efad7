/*
 * Opens a FastReport layout for editing. The bytes of formato are written to a temp .frx file
 * named after nomeDoFormato, loaded with Report.FromFile and shown with Design(true), and the
 * edited report is then saved into a new MemoryStream that is returned.
 */
using System.IO;
using FastReport;
using MeldeVel.Dominio.RelatoriosDesingner;

namespace MeldeVel.UI.RelatoriosDesingner
{
    public class TodosOsRelatorioDesigner : ITodosOsRelatorioDesigner
    {
        public MemoryStream EditarLayoutRelatorio(MemoryStream formato, string nomeDoFormato)
        {
            MemoryStream retorno = new MemoryStream();
           
            var contents = new byte[formato.Length];
            formato.Read(contents, 0, contents.Length);

            string path = $@"{Path.GetTempPath()}\{nomeDoFormato}.frx";
            File.WriteAllBytes(path, contents);

            var report = Report.FromFile(path);

            report.Design(true);
            report.Save(retorno);
            return retorno;
        }
    }
}
