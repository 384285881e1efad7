/*
 * Describes BS2's CNAB400 remittance layout (bank code 218, country BR) and the values a caller
 * can choose when setting it up. It offers four carteiras, all of type "1", and two boleto
 * formats. The remittance actions, document species, species codes and bank occurrences all come
 * from one TabelasDoBancoBS2 instance created in the constructor. ModalidadeDeBoleto is read from
 * the license property object rather than stored here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400
{
    public class BancoBS2Cob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Built once per layout, so every Obter call reads its tables from the same instance.
        /// </summary>
        private readonly TabelasDoBancoBS2 _tabelasDoBancoBS2;

        public BancoBS2Cob400Layout()
        {
            _tabelasDoBancoBS2 = new TabelasDoBancoBS2();
            PropriedadeDaLicenca = new BancoBS2CobPropriedadeDaLicenca();

            Carteiras =
                        new List<ICarteira>
                        {
                            new Carteira { Codigo = "21", Nome = "Cobrança Simples", Tipo = "1"},
                            new Carteira { Codigo = "41", Nome = "Cobrança Vinculada", Tipo = "1"},
                            new Carteira { Codigo = "11", Nome = "Desconto de Duplicatas", Tipo = "1"},
                            new Carteira { Codigo = "12", Nome = "Cessão de Duplicatas", Tipo = "1"}
                        };

            FormatosDeBoleto = new List<string>()
                {
                    "218_Boleto",
                    "218_BoletoLogoBancoRecibo",
                };
        }

        public List<string> FormatosDeBoleto { get; }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Computed on each read, so it follows whatever the license property returns.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        public string CodigoDoLayout => "218_Cnab400";

        public string DescricaoDoLayout => "Banco BS2 CNAB400";

        public List<string> CodigosDeBanco => new List<string> { "218" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// The generic remittance enum is converted to its integer value for the interface.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBS2.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBS2.ObterEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBS2.OcorrenciaBancarias();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBS2.ObterSiglaEspeciesDeDocumentos();
        }
    }
}
