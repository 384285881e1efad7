/*
 * Describes the CNAB400 billing remittance layout for bank code 653. The constructor builds the
 * five wallets and two boleto format names once, and all wallets are marked with the remittance
 * file type. Lookups for document species, their abbreviations, bank occurrences and remittance
 * actions are passed on to one shared tables object. The boleto modality is not stored here and is
 * taken from the license property object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400
{
    public class BancoVoiterCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor, and every table lookup method below delegates to this
        /// same instance.
        /// </summary>
        private readonly TabelasDoBancoVoiterCob400 _tabelasDoBancoVoiter;

        public BancoVoiterCob400Layout()
        {
            _tabelasDoBancoVoiter = new TabelasDoBancoVoiterCob400();
            PropriedadeDaLicenca = new BancoVoiterCobPropriedadeDaLicenca();
            // Codes 111 and 113 carry the same name, so only Codigo tells them apart.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "109",
                    Nome = "Cobrança Vinculada Pre impressa",
                    Tipo = TipoDeArquivoBancoVoiter.Remessa
                },
                new Carteira
                {
                    Codigo = "110",
                    Nome = " Cobrança Simples Pre impressa",
                    Tipo = TipoDeArquivoBancoVoiter.Remessa
                },
                new Carteira {Codigo = "111", Nome = "Cobrança Simples", Tipo = TipoDeArquivoBancoVoiter.Remessa},
                new Carteira {Codigo = "112", Nome = "Cobrança Vinculada", Tipo = TipoDeArquivoBancoVoiter.Remessa},
                new Carteira {Codigo = "113", Nome = "Cobrança Simples", Tipo = TipoDeArquivoBancoVoiter.Remessa},
            };
            FormatosDeBoleto = new List<string>
            {
                @"653_Boleto",
                @"653_BoletoLogoBancoRecibo"
            };
        }
        public string CodigoDoLayout => "653_Cnab400";
        public string DescricaoDoLayout => "Banco Voiter CNAB400";

        /// <summary>
        /// Each read builds a new list, so a caller that changes it does not affect later reads.
        /// Paises works the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new() {"653"};

        public List<string> Paises => new() {"BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoVoiter.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoVoiter.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoVoiter.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoVoiter.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through on every access, so it always matches whatever PropriedadeDaLicenca reports
        /// at that moment.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
