// Stand-in for the DI API's XML loading (SAPbobsCOM Browser.ReadXml): before Add, the business object takes the values
// the read XML names: the group named as the object fills its own properties, a group named as one of its line
// collections (Payments_Invoices, JournalEntries_Lines) fills one line per row, its U_ fields into the line's user
// fields. Names the stand-in doesn't hold are left out.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SAPbobsCOM
{
    public partial class Browser
    {
        internal void Aplicar(object objeto)
        {
            if (string.IsNullOrEmpty(Xml))
                return;
            var bo = XDocument.Parse(Xml).Root?.Element("BO");
            foreach (var grupo in bo?.Elements().Where(e => e.Name.LocalName != "AdmInfo") ?? Enumerable.Empty<XElement>())
            {
                var colecao = objeto.GetType().GetProperties().FirstOrDefault(p => p.PropertyType.Name == grupo.Name.LocalName);
                var alvo = grupo.Name.LocalName == objeto.GetType().Name ? objeto : colecao?.GetValue(objeto);
                if (alvo == null)
                    continue;
                var linha = 0;
                foreach (var row in grupo.Elements("row"))
                {
                    if (alvo != objeto)
                    {
                        if (linha > 0)
                            alvo.GetType().GetMethod("Add")!.Invoke(alvo, null);
                        else
                            alvo.GetType().GetMethod("SetCurrentLine")!.Invoke(alvo, new object[] { 0 });
                    }
                    foreach (var campo in row.Elements())
                    {
                        if (campo.Name.LocalName.StartsWith("U_") && alvo.GetType().GetProperty("UserFields")?.GetValue(alvo) is UserFields campos)
                        {
                            campos.Fields.Item(campo.Name.LocalName).Value = campo.Value;
                            continue;
                        }
                        var propriedade = alvo.GetType().GetProperty(campo.Name.LocalName);
                        if (propriedade?.CanWrite == true && Converter(campo.Value, propriedade.PropertyType, out var valor))
                            propriedade.SetValue(alvo, valor);
                    }
                    linha++;
                }
            }
        }

        static bool Converter(string texto, Type tipo, out object? valor)
        {
            valor = null;
            if (tipo == typeof(string))
                valor = texto;
            else if (tipo.IsEnum && Enum.GetNames(tipo).Contains(texto))
                valor = Enum.Parse(tipo, texto);
            else if (tipo == typeof(DateTime) && DateTime.TryParseExact(texto, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
                valor = data;
            else if (tipo == typeof(double) && double.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out var numero))
                valor = numero;
            else if (tipo == typeof(int) && int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out var inteiro))
                valor = inteiro;
            return valor != null;
        }
    }
}
