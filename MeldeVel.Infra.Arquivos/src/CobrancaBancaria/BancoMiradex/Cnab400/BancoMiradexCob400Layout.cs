/*
 * Describes the bank 712 CNAB 400 collection layout to the rest of the system. Fixed identifiers
 * come from expression-bodied properties. Document species, species abbreviations, bank
 * occurrences and remittance actions are forwarded to the single TabelasDoBancoMiradexCob400
 * instance created in the constructor. Wallets and boleto formats are built once per layout
 * instance. ModalidadeDeBoleto is read through PropriedadeDaLicenca, so the constructor must
 * assign that property before the modality is used.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400
{
    public class BancoMiradexCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoMiradexCob400 _tabelasDoBancoMiradex;

        public BancoMiradexCob400Layout()
        {
            _tabelasDoBancoMiradex = new TabelasDoBancoMiradexCob400();
            PropriedadeDaLicenca = new BancoMiradexCobPropriedadeDaLicenca();

            // Codes are two-digit strings and every entry has Tipo "1". Names are not unique (19
            // and 28 share one), so look wallets up by Codigo, not Nome.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "01", Nome = "Carteira 01", Tipo = "1" },
                new Carteira { Codigo = "02", Nome = "Carteira 02", Tipo = "1" },
                new Carteira { Codigo = "04", Nome = "Cobrança Carteira 04", Tipo = "1" },
                new Carteira { Codigo = "09", Nome = "Cobrança Registrada", Tipo = "1" },
                new Carteira { Codigo = "12", Nome = "Cobrança Carteira 12", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Carteira Com Registro", Tipo = "1" },
                new Carteira { Codigo = "26", Nome = "Cobrança Carteira 26", Tipo = "1" },
                new Carteira { Codigo = "28", Nome = "Carteira Com Registro", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>
            {
                "712_Boleto",
                "712_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "712_Cnab400";

        public string DescricaoDoLayout => "Banco Miradex CNAB400";

        /// <summary>
        /// This and Paises are expression-bodied, so each read returns a new list and changes made
        /// to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "712" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return this._tabelasDoBancoMiradex.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return this._tabelasDoBancoMiradex.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return this._tabelasDoBancoMiradex.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return this._tabelasDoBancoMiradex.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads the license object on every access, so it reflects whatever that object reports at
        /// the time.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
