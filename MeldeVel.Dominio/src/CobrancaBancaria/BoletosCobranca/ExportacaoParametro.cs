/*
 * Groups the inputs for one export run: each bill-of-exchange row paired with its image stream,
 * the DANFE names, a target directory or file name, invoice-model reports and copy counts. Only
 * NomesDosDanfes is created by the constructor. BoletosImagem and RelatorioImpressao stay null
 * until assigned.
 */
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public class ExportacaoParametro
    {
        public ExportacaoParametro()
        {
            NomesDosDanfes = new List<string>();
        }

        public List<KeyValuePair<BoletoDeCobranca, MemoryStream>> BoletosImagem { get; set; }

        public List<string> NomesDosDanfes { get; set; }

        public string DiretorioOuNomeDoArquivo { get; set; }

        public List<RelatorioModeloFatura> RelatorioImpressao { get; set; }

        public int NumeroCopiaBoletos { get; set; }

        public int NumeroCopiaDanfe { get; set; }
    }
}
