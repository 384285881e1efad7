/*
 * Describes the CNAB 400 collection remittance layout for bank code 237 under the "Banco FDIC como
 * Correspondente Bradesco" name. The constructor builds the fixed portfolio list, the boleto
 * formats and the license property once. Document species, remittance actions and bank occurrences
 * are not held here but delegated to one shared Bradesco CNAB400 tables instance.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC
{
    public class BancoBradescoCob400LayoutFdic: ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutFdic()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Three portfolios, 04, 09 and 19, share the same name and Tipo "1".
            Carteiras = new List<ICarteira>()
                        {
                            new Carteira(){ Codigo = "04", Nome = $"Banco FDIC como Correspondente Bradesco", Tipo = "1" },
                            new Carteira(){ Codigo = "09", Nome = $"Banco FDIC como Correspondente Bradesco", Tipo = "1" },
                            new Carteira(){ Codigo = "19", Nome = $"Banco FDIC como Correspondente Bradesco", Tipo = "1" }
                        };
            FormatosDeBoleto = new List<string>
                {
                    "237_Boleto",
                    "237_BoletoComprovanteEntrega",
                    "237_BoletoLogoBancoRecibo"
                };
        }

        public string CodigoDoLayout => "237_CNAB400_FDC";
        public string DescricaoDoLayout => "Banco FDIC como Correspondente Bradesco CNAB400";
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// Marks this layout as a remittance collection layout, exposed as the enum's integer
        /// value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        /// <summary>
        /// Species, occurrence and action lookups all come from the single tables instance created
        /// in the constructor.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
	    public List<Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoBradesco.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto{ get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Read through PropriedadeDaLicenca, so it reflects the license property object set in the
        /// constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
