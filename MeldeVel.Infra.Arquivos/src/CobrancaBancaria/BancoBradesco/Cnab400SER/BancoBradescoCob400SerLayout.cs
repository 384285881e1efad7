/*
 * Describes one bank-collection layout to the rest of the system: its layout code, description,
 * bank code, country, layout type, wallet and slip formats. Lookups for document species,
 * remittance actions and bank occurrences are passed on to a TabelasDoBancoBradescoCob400Ser
 * instance that the constructor builds once and the layout keeps for its whole life.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER
{
    public class BancoBradescoCob400SerLayout: ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400Ser _tabelasDoBancoBradesco;

        /// <summary>
        /// The constructor must assign PropriedadeDaLicenca, because ModalidadeDeBoleto reads
        /// through it on every access. The single wallet with code "04" and the three slip-format
        /// identifiers are fixed here.
        /// </summary>
        public BancoBradescoCob400SerLayout()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400Ser();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            Carteiras = new List<ICarteira> { new Carteira
                {
                    Codigo = "04",
                    Nome = "Serrana Carteira 04 Correspondente Bradesco",
                    Tipo = "1"
                } };

            FormatosDeBoleto = new List<string> { "237_Boleto", "237_BoletoComprovanteEntrega", "237_BoletoLogoBancoRecibo" };
        }
        public string CodigoDoLayout => "237_Cnab400SER";
        public string DescricaoDoLayout => "Banco Serrana como Correspondente Bradesco CNAB400";

        //Pode ser que o header do arquivo não tenha nada a ver com o banco de cobrança da remessa.
        public List<string> CodigosDeBanco => new List<string> { "237" };

        /// <summary>
        /// Paises and CodigosDeBanco build a new list on every read, so changes a caller makes to
        /// the returned list are not kept. FormatosDeBoleto and Carteiras return the same list
        /// instance each time, so changes to those lists are seen by every later reader.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string,string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoBradesco.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }
        
        public Dictionary<string,string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        public Dictionary<string,string> ObterEspecieDocumento() => _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
