/*
 * Describes a CNAB400 remittance collection layout for bank code 237 under the Cresol
 * correspondent name. It fixes the layout code, description, bank codes, country and layout type.
 * The constructor sets up two wallets and three boleto format names. Species, occurrence and
 * remittance-action tables are fetched from one TabelasDoBancoBradescoCob400Cresol instance, also
 * built in the constructor. ModalidadeDeBoleto reads through the license object the constructor
 * assigns.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE
{
    public class BancoBradescoCob400LayoutCresol : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout instance and used by all four table lookups, each of which
        /// returns that instance's result unchanged.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400Cresol _tabelasDoBancoBradesco;
        public BancoBradescoCob400LayoutCresol()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400Cresol();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Both wallets have the same name and Tipo "1", so only Codigo ("09" or "19") tells
            // them apart.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Cresol Confederação Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Cresol Confederação Correspondente Bradesco",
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
        public string CodigoDoLayout => "237_CNAB400_CRE";
        public string DescricaoDoLayout => "Cresol Confederação Correspondente Bradesco CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so a caller's edits to a
        /// returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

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
        /// <summary>
        /// Not stored here: each read forwards to PropriedadeDaLicenca, so it reflects whatever
        /// that object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
