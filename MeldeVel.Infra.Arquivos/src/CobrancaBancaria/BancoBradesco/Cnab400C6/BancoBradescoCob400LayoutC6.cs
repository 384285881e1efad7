/*
 * Describes a CNAB400 remittance layout for bank code 237 with C6 as correspondent, which a caller
 * reads through ILayoutDeCobranca. The constructor fixes the portfolios, boleto formats and
 * license property once. The document species, occurrences and remittance actions are not defined
 * here; each Obter method forwards to one TabelasDoBancoBradescoCob400 instance taken from the
 * Bradesco Cnab400 namespace.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6
{
    using System.Collections.Generic;

    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
    using MeldeVel.Infra.Arquivos.Layouts;
    using MeldeVel.Infra.Tipos.Extensoes;

    public class BancoBradescoCob400LayoutC6 : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout instance, so repeated Obter calls all read from the same tables
        /// object.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutC6()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            // Must be set in the constructor because ModalidadeDeBoleto reads through this
            // property on every access.
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Three portfolios are registered, with codes 09, 19 and 30, all of Tipo "1". The
            // property has no setter, but the list itself can still be changed by callers.
            Carteiras = new List<ICarteira>
                            {
                                new Carteira {
                                              Codigo = "09",
                                              Nome = "Banco C6 como Correspondente  - Cobrança Registrada",
                                              Tipo = "1"
                                          },
                                new Carteira
                                    {
                                        Codigo = "19",
                                        Nome = "Banco C6 como Correspondente  - Carteira Com Registro",
                                        Tipo = "1"
                                    },
                                new Carteira
                                    {
                                        Codigo = "30",
                                        Nome = "Banco C6 como Correspondente  - Carteira 30",
                                        Tipo = "1"
                                    },
                            };

            FormatosDeBoleto = new List<string>
                                   {
                                       "237_Boleto",
                                       "237_BoletoComprovanteEntrega",
                                       "237_BoletoLogoBancoRecibo"
                                   };
        }

        public string CodigoDoLayout => "237_CNAB400_C6";

        public string DescricaoDoLayout => "Banco C6 como Correspondente Bradesco CNAB400";

        /// <summary>
        /// The expression body builds a new list on every read, so changes a caller makes to the
        /// returned list are not kept; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
                                                  {
                                                      "237"
                                                  };

        public List<string> Paises => new List<string>
                                          {
                                              "BR"
                                          };

        /// <summary>
        /// The generic enum value is converted to int, marking this as a remittance billing layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias()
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
        /// This is not stored separately; it always reflects the license property's current
        /// ModalidadeDeBoleto.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
