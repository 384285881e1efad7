/*
 * Describes a CNAB400 collection layout for bank code 237 in Brazil. The constructor fixes its
 * three wallets and three boleto formats. The identity values are constant getters, and the four
 * table lookups all delegate to one TabelasDoBancoBradescoCob400 instance built with the layout.
 * The boleto modality is not stored here; each access reads it from the license-property object.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7
{
    public class BancoBradescoCob400LayoutM7 : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Shared source for every table lookup below, created once per layout object, so the four
        /// lookup methods all read from the same instance.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutM7()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // The three wallets differ only in Codigo, while Nome and Tipo repeat. The list is
            // built once and the getter returns this same instance, so changes a caller makes are
            // seen by every later reader of this layout.
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "04",
                    Nome = "Banco M7 Investimentos como Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "09",
                    Nome = "Banco M7 Investimentos como Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Banco M7 Investimentos como Correspondente Bradesco",
                    Tipo = "1"
                }
            };
            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout { get => "237_CNAB400_M7"; }
        public string DescricaoDoLayout { get => "Banco M7 como Correspondente Bradesco CNAB400"; }
        /// <summary>
        /// Unlike Carteiras and FormatosDeBoleto, these two getters build a new list on each call,
        /// so a caller that modifies the result does not change the layout.
        /// </summary>
        public List<string> CodigosDeBanco { get => new List<string> { "237" }; }
        public List<string> Paises { get => new List<string> { "BR" }; }
        public int TipoLayout { get => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through PropriedadeDaLicenca on each access, so it follows whatever that object
        /// reports rather than a value captured at construction.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => PropriedadeDaLicenca.ModalidadeDeBoleto; }
    }
}
