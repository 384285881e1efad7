/*
 * Describes bank 637's CNAB400 collection layout: its code, description, bank and country lists,
 * the remittance layout type, five wallets and two boleto formats. Lookups for document species,
 * their abbreviations, remittance actions and bank occurrences are all handed to one
 * TabelasDoBancoIxmevik400 built in the constructor. Field labels and masks come from a
 * BancoIxmevikCob400PropriedadeDaLicenca, and ModalidadeDeBoleto is read through that object too.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400 {
    internal class BancoIxmevikCob400Layout : ILayoutDeCobranca, ILayoutBancario {
        private readonly TabelasDoBancoIxmevik400 _tabelasBancoIxmevik400;

        public BancoIxmevikCob400Layout () {
            _tabelasBancoIxmevik400 = new TabelasDoBancoIxmevik400 ();
            PropriedadeDaLicenca = new BancoIxmevikCob400PropriedadeDaLicenca ();
            // Wallet codes "1" and "101" both carry Tipo "1", so two codes lead to the same wallet
            // type; the boleto processor copies the chosen wallet's Codigo onto each document.
            Carteiras = new List<ICarteira> {
                new Carteira {
                Codigo = "1",
                Nome = "1 - Cobrança Simples",
                Tipo = "1"
                },
                new Carteira {
                    Codigo = "2",
                    Nome = "2 - Cobrança Vinculada",
                    Tipo = "2"
                },
                new Carteira {
                    Codigo = "3",
                    Nome = "3 - Cobrança Caucionada",
                    Tipo = "3"
                },
                new Carteira {
                    Codigo = "4",
                    Nome = "4 - Título Descontado",
                    Tipo = "4"
                },
                new Carteira {
                    Codigo = "101",
                    Nome = "101 - Cobrança Simples",
                    Tipo = "1"
                }
            };
            FormatosDeBoleto = new List<string> {
                "637_Boleto",
                "637_BoletoComprovanteEntrega",
            };
        }      

        public string CodigoDoLayout => "637_CNAB400";

        public string DescricaoDoLayout => "Banco Ixmevik CNAB400";

        /// <summary>
        /// Each read builds a new list, so a caller that changes it does not alter later reads;
        /// Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "637" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int> ();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos () {
            return _tabelasBancoIxmevik400.ObterSiglaEspeciesDeDocumentos ();
        }

        public List<Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias () {
            return _tabelasBancoIxmevik400.OcorrenciaBancarias ();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa () {
            return _tabelasBancoIxmevik400.ObterAcoesDaRemessa ();
        }

        public Dictionary<string, string> ObterEspecieDocumento () {
            return _tabelasBancoIxmevik400.ObterEspeciesDeDocumentos ();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// With the licence class shown here this is always NaoDefinido, because that class sets
        /// the value only in its constructor and has no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
