/*
 * Describes the Banco C6 CNAB400 remittance layout: its identifiers, bank code, country, boleto
 * format and the five wallets it offers. The wallet list and the license-property object are built
 * once in the constructor. Lookups for document species, bank occurrences and remittance actions
 * are passed through to one TabelasDoBancoC6 instance. ModalidadeDeBoleto is read from that
 * license-property object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400
{
    public class BancoC6Cob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Holds the bank's lookup tables; every Obter method below returns its result.
        /// </summary>
        private readonly TabelasDoBancoC6 _tabelasDoBancoC6;

        public BancoC6Cob400Layout()
        {
            _tabelasDoBancoC6 = new TabelasDoBancoC6();
            PropriedadeDaLicenca = new BancoC6CobPropriedadeDaLicenca();

            // Wallet "10" is typed CobrancaCaucionada ("3"), and the other four wallets are typed
            // CobrancaDescontada ("4").
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "10",
                    Nome = "Emissão e postagem Correios pelo Banco C6",
                    Tipo = TipoDeCarteiraBancoC6.CobrancaCaucionada
                },
                new Carteira
                {
                    Codigo = "20",
                    Nome = "Cobrança Simples Emissão de responsabilidade do Cliente ",
                    Tipo = TipoDeCarteiraBancoC6.CobrancaDescontada
                },
                new Carteira
                {
                    Codigo = "40",
                    Nome = "Caucionada Emissão de responsabilidade Cliente",
                    Tipo = TipoDeCarteiraBancoC6.CobrancaDescontada
                },
                new Carteira
                {
                    Codigo = "51",
                    Nome = "Carteira 51",
                    Tipo = TipoDeCarteiraBancoC6.CobrancaDescontada
                },
                new Carteira
                {
                    Codigo = "30",
                    Nome = "Carteira 30",
                    Tipo = TipoDeCarteiraBancoC6.CobrancaDescontada
                }
            };

            FormatosDeBoleto = new List<string> {"336_Boleto"};
        }

        public string CodigoDoLayout => "336_Cnab400";

        public string DescricaoDoLayout => "Banco C6 CNAB400";

        /// <summary>
        /// Builds a new list on every read, so a caller that changes the returned list does not
        /// change what the next read returns.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"336"};

        public List<string> Paises => new List<string> {"BR"};

        /// <summary>
        /// Reports the layout type as the integer form of the generic remittance-layout value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoC6.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoC6.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoC6.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoC6.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through the property, so it follows whatever the license object built in the
        /// constructor reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
