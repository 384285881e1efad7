/*
 * Describes the BS Factoring CNAB 444 collection layout: its code, description, bank code,
 * country, layout type, its single carteira, two boleto formats and its licence properties. The
 * constructor creates the tables object once. Each table query is passed straight to that object,
 * which builds a fresh collection on every call. ModalidadeDeBoleto is read from the licence
 * properties, so it reports NaoDefinido.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444
{
    public class BsFactoringCobLayout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasBsFactoringCob444 _tabelasBs;

        public BsFactoringCobLayout()
        {
            _tabelasBs = new TabelasBsFactoringCob444();

            PropriedadeDaLicenca = new BsFactoringCobPropriedadeDaLicenca();

            // Only carteira "01" (simple collection, type "1") is offered.
            Carteiras = new List<ICarteira> { new Carteira { Codigo = "01", Nome = "Cobrança Simples", Tipo = "1" } };

            FormatosDeBoleto = new List<string>
            {
                "10007_Boleto",
                "10007_BoletoLogoBancoRecibo"
            };
        }

        public List<string> FormatosDeBoleto { get; }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        public string CodigoDoLayout { get => "10007_Cnab444"; }
        public string DescricaoDoLayout { get => "FIDC Bs Factoring Cnab 444"; }
        /// <summary>
        /// Builds a new list on each access, so changes to the returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco { get => new List<string> { "10007" }; }
        public List<string> Paises { get => new List<string> { "BR" }; }

        /// <summary>
        /// The generic layout type enum is exposed as its integer value.
        /// </summary>
        public int TipoLayout { get => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBs.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBs.ObterEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBs.OcorrenciaBancarias();
        }

        /// <summary>
        /// The processor uses this table when printing to replace document type codes with their
        /// sigla.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBs.ObterSiglaEspeciesDeDocumentos();
        }
    }
}
