using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Data;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public static class ExtensoesDoDocumentoDoSap
    {
        /// <summary>
        /// Writes the add-on's fields of each document (service statuses, flags, slip attempts) back
        /// to its row in the given header table; SAP's own columns are left as they are.
        /// </summary>
        public static void AtualizarDatabase(this List<DocumentoDoSap> documentos, DataConnection db, string tabela)
        {
            foreach (var documento in documentos)
            {
                db.GetTable<DocumentoDoSap>().TableName(tabela)
                    .Where(x => x.DocumentoId == documento.DocumentoId)
                    .Set(x => x.StatusBoleto, documento.StatusBoleto)
                    .Set(x => x.StatusDanfe, documento.StatusDanfe)
                    .Set(x => x.StatusXml, documento.StatusXml)
                    .Set(x => x.BoletoSalvo, documento.BoletoSalvo)
                    .Set(x => x.DanfeImpresso, documento.DanfeImpresso)
                    .Set(x => x.BoletoGeradoPeloServico, documento.BoletoGeradoPeloServico)
                    .Set(x => x.NrTentativaGerarBoleto, documento.NrTentativaGerarBoleto)
                    .Set(x => x.PdfModelo2122Gerado, documento.PdfModelo2122Gerado)
                    .Update();
            }
        }
    }
}
