/*
 * Describes a CNAB 400 remittance collection layout for bank code 033. The constructor builds the
 * table helper, the license-property object, four wallets and two boleto formats once. The
 * document tables come from the helper on each call. ModalidadeDeBoleto reads through to the
 * license-property object, which here is always BancoSantanderCob400PropriedadeDaLicencaBbm.
 * CodigosDeBanco and Paises build a new list on every read, so a caller that edits the returned
 * list does not affect later reads.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM
{
    public class BancoSantanderCob400LayoutBbm : ILayoutDeCobranca
    {
        /// <summary>
        /// One instance serves all four table methods below, so every lookup goes to the same
        /// helper object.
        /// </summary>
        private readonly TabelasDoBancoSantander400Bbm _tabelasBancoSantander;

        public BancoSantanderCob400LayoutBbm()
        {
            _tabelasBancoSantander = new TabelasDoBancoSantander400Bbm();
            PropriedadeDaLicenca = new BancoSantanderCob400PropriedadeDaLicencaBbm();
            // The wallet codes are 1, 2, 3 and 5 (there is no 4), and each one carries Tipo "4".
            // The list is built once, so items added or removed through the getter stay on this
            // layout instance.
            Carteiras = new List<ICarteira>()
            {
                new Carteira(){Codigo ="1", Nome = "Banco Bocom como Correspondente Santander - COBRANCA NORMAL COM EMISSÃO DE BLOQUETES",Tipo = "4"},
                new Carteira(){Codigo ="2", Nome = "Banco Bocom como Correspondente Santander - COBRANCA ELETRONICA COM REGISTRO",Tipo ="4"},
                new Carteira(){Codigo ="3",Nome = "Banco Bocom como Correspondente Santander - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO",Tipo = "4"},
                new Carteira(){Codigo= "5",Nome = "Banco Bocom como Correspondente Santander - COBRANÇA RÁPIDA COM REGISTRO",Tipo = "4"}
            };

            // Each format name starts with the bank code. Unlike CodigosDeBanco, this list is
            // created once and shared by every read.
            FormatosDeBoleto = new List<string>()
            {
                "033_Boleto",
                "033_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "033_CNAB400_BBM";

        public string DescricaoDoLayout => "Banco Bocom como Correspondente Santander CNAB400";

        public List<string> CodigosDeBanco => new List<string>()
        {
            "033"
        };

        public List<string> Paises => new List<string>()
        {
            "BR"
        };

        /// <summary>
        /// The enum member is converted to its integer value by the To&lt;int&gt; extension on each
        /// read.
        /// </summary>
        public int TipoLayout =>
            EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSantander.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// PropriedadeDaLicenca has no setter and its ModalidadeDeBoleto is getter-only, so this
        /// keeps returning NaoDefinido after construction.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
