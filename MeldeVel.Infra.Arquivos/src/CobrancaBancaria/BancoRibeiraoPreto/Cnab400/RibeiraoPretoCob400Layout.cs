/*
 * Describes the bank 741 CNAB 400 collection layout: its code, name, bank code, country, two
 * portfolios and boleto format. Document species, remittance actions and occurrence codes are all
 * read from one TabelasDoBancoRibeiraoPreto400 instance built in the constructor. Boleto modality
 * comes from the license property object.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400
{
    public class RibeiraoPretoCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// A single table instance serves every Obter call for the life of the layout.
        /// </summary>
        private readonly TabelasDoBancoRibeiraoPreto400 _tabelasBancoRibeiraoPreto400;

        public RibeiraoPretoCob400Layout()
        {
            _tabelasBancoRibeiraoPreto400 = new TabelasDoBancoRibeiraoPreto400();
            PropriedadeDaLicenca = new PropriedadeDaLicencaRibeiraoPretoCob400();
            // Portfolio 110 has type "D" and portfolio 121 has type "6"; the codes match the start
            // of each name.
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo ="110",
                    Nome = "110 - Cobrança Direta - Carteira 110",
                    Tipo ="D"
                },
                new Carteira()
                {
                    Codigo="121",
                    Nome = "121 - Cobrança Expressa - Carteira 121",
                    Tipo ="6"
                }
            };
            FormatosDeBoleto = new List<string>()
            {
                "741_Boleto"
            };
        }
        public string CodigoDoLayout => $"741_CNAB400";
        public string DescricaoDoLayout => $"Banco Ribeirão Preto CNAB400";
        /// <summary>
        /// These expression-bodied lists are rebuilt on every read, so a caller that changes one
        /// does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "741" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Reports the remittance layout type, even though the return reader also uses this layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasBancoRibeiraoPreto400.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasBancoRibeiraoPreto400.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasBancoRibeiraoPreto400.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasBancoRibeiraoPreto400.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Read through PropriedadeDaLicenca, so it is fixed by the license object created in the
        /// constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
