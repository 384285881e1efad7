/*
 * Describes one collection layout for bank code 237 to code that picks layouts through
 * ILayoutDeCobranca and ILayoutBancario. The constructor creates one TabelasDoBancoBradescoCob400
 * from the Cnab400 namespace, and each Obter method returns that object's tables directly. Code,
 * description, countries and layout type are fixed expression-bodied values. The wallet list,
 * boleto formats and license properties are set once at construction.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA
{
    public class BancoBradescoCob400LayoutDraravia : ILayoutDeCobranca,ILayoutBancario
    {
        /// <summary>
        /// Created once per instance and shared by the four Obter methods, so their contents are
        /// whatever that table class builds.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutDraravia()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // The list holds a single wallet, code "16" with type "1", so any other wallet code is
            // absent for this layout.
            Carteiras = new List<ICarteira> { new Carteira{Codigo = "16",Nome = "Grupo Quarilix como Correspondente Bradesco",Tipo = "1"}};
            FormatosDeBoleto = new List<string>{"237_Boleto","237_BoletoComprovanteEntrega","237_BoletoLogoBancoRecibo" };
        }

        //ILayoutDeCobranca
        public string CodigoDoLayout => "237_CNAB400_Draravia";
        public string DescricaoDoLayout => "Grupo Quarilix como Correspondente Bradesco CNAB400";
        /// <summary>
        /// Being expression-bodied, each read builds a new list, so a caller that changes the
        /// returned list does not affect later reads; Paises works the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237"};
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// The remittance-layout enum value is turned into an int through the To&lt;int&gt;
        /// extension from MeldeVel.Infra.Tipos.Extensoes.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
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
       
        //ILayoutBancario
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads through to PropriedadeDaLicenca, which is getter-only and always set by the
        /// constructor, so this never reaches a null license object.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
