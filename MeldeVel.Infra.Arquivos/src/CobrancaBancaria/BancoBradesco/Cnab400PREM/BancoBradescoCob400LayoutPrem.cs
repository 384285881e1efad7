/*
 * Describes a CNAB 400 billing layout for bank code 237 and country BR, with fixed identifiers
 * plus three portfolios and three slip formats built once in the constructor. Every table lookup
 * (document species, their abbreviations, bank occurrences, remittance actions) goes to one
 * TabelasDoBancoBradescoCob400 instance kept for the object's lifetime. The boleto modality is
 * read through the license property set alongside it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM
{
    public class BancoBradescoCob400LayoutPrem : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor and shared by all four lookup methods, so every call
        /// goes to the same tables instance.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;
        public BancoBradescoCob400LayoutPrem()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // The three portfolios differ only in Codigo (04, 09, 19); Nome and Tipo are
            // identical, so code that tells them apart must use Codigo.
            Carteiras = new List<ICarteira>
                                  {
                                      new Carteira {Codigo = "04",
                                          Nome = "Banco PREMIUM como Correspondente Bradesco",
                                          Tipo = "1"
                                      },
                                      new Carteira
                                          {
                                              Codigo = "09",
                                              Nome = "Banco PREMIUM como Correspondente Bradesco",
                                              Tipo = "1"
                                          },
                                      new Carteira
                                          {
                                              Codigo = "19",
                                              Nome = "Banco PREMIUM como Correspondente Bradesco",
                                              Tipo = "1"
                                          }
                                  };

            FormatosDeBoleto = new List<string>
                                   {
                                     "237_Boleto",
                                     "237_BoletoComprovanteEntrega",
                                     "237_BoletoLogoBancoRecibo"
                                   };
        }


        #region ILayoutDeCobranca Members

        public string CodigoDoLayout
        {
            // Fixed key for this layout; the same string is returned on every read.
            get { return "237_CNAB400_PREM"; }
        }

        public string DescricaoDoLayout
        {
            get
            {
                return "Banco PREMIUM como Correspondente Bradesco CNAB400";
            }
        }

        public List<string> CodigosDeBanco
        {
            get
            {
                // A new list is built on each read, so a caller that adds to it does not change
                // what later reads return.
                return new List<string>
                           {
                               "237"
                           };
            }
        }

        public List<string> Paises
        {
            get
            {
                return new List<string>()
                           {
                               "BR"
                           };
            }
        }

        public int TipoLayout
        {
            // The remittance layout kind from EnumTipoLayoutGenerico, turned into an int by the
            // To<int> extension.
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        /// <summary>
        /// Filled only in the constructor, but the same list instance is returned on every read, so
        /// changes made through it persist.
        /// </summary>
        public List<string> FormatosDeBoleto { get; private set; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; private set; }
        public List<ICarteira> Carteiras { get; private set; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto
        {
            get
            {
                // Forwarded from PropriedadeDaLicenca, which the constructor always sets, so this
                // reflects the license object and holds no value of its own.
                return PropriedadeDaLicenca.ModalidadeDeBoleto;
            }
        }

        #endregion
    }
}
