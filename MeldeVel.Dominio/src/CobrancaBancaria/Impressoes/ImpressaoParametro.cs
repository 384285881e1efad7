/*
 * Carries the settings of one print job: the printer, a copy count for each kind of document,
 * boleto images and a report as memory streams, file lists and two flags.
 */
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.Impressoes
{
    public class ImpressaoParametro
    {
        public ImpressaoParametro()
        {
            NomesDosDanfes = new List<string>();
            Arquivos = new List<string>();
        }
        public string Impressora { get; set; }

        public int NumeroCopiaBoletos { get; set; }
        public int NumeroCopiaDanfe { get; set; }
        public int NumeroCopiaArquivos { get; set; }

        /// <summary>
        /// Not created by the constructor, unlike the two string lists, so it is null until
        /// assigned.
        /// </summary>
        public List<MemoryStream> BoletosImagem { get; set; }
        public List<string> NomesDosDanfes { get; set; }
        public List<string> Arquivos { get; set; }
        public MemoryStream RelatorioImpressao { get; set; }

        public bool ImpressaoIndividual { get; set; }
        public bool ApagarArquivos { get; set; }
    }
}
