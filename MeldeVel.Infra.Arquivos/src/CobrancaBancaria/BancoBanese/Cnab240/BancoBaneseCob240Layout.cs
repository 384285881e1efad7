/*
 * Describes the Banese CNAB 240 billing layout: the constructor fills the wallet list, the boleto
 * format names and the license properties, and fixed properties name the layout, bank and country.
 * The four Obter methods delegate to one TabelasDoBancoBanese instance created in the constructor,
 * so every table lookup comes from that shared object. ModalidadeDeBoleto reads through to the
 * license properties.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240
{
    public class BancoBaneseCob240Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoBanese _tabelasDoBancoBanese;
        public BancoBaneseCob240Layout()
        {
            _tabelasDoBancoBanese = new TabelasDoBancoBanese();
            PropriedadeDaLicenca = new BancoBaneseCobPropriedadeDaLicenca();

            // Wallet codes come from TipoDeCarteiraBanese: "1" for simple collection and "4" for
            // discounted collection.
            Carteiras = new List<ICarteira>() {
                new Carteira(){ Codigo = TipoDeCarteiraBanese.CobrancaSimples, Nome = "Cobrança Simples"},
                new Carteira(){ Codigo = TipoDeCarteiraBanese.CobrancaDescontada, Nome = "Cobrança Descontada (Domínio disponível somente para movimento de retorno)"},
            };

            FormatosDeBoleto =new List<string>() {"047_Boleto", "047_BoletoLogoBancoRecibo"};
        }
        public List<string> FormatosDeBoleto { get; }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        /// <summary>
        /// Built from the first bank code, so it yields "047_Cnab240"; reordering CodigosDeBanco
        /// would change this code.
        /// </summary>
        public string CodigoDoLayout => $"{CodigosDeBanco[0]}_Cnab240";
        public string DescricaoDoLayout => "Banese Cnab 240";
        /// <summary>
        /// A new list is returned on every read, so a caller that modifies it does not alter later
        /// results.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "047" };
        public List<string> Paises => new List<string>() {"BR"};
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBanese.ObterAcoesDaRemessa();
        }
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBanese.ObterEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBanese.OcorrenciaBancarias();
        }
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBanese.ObterSiglaEspeciesDeDocumentos();
        }
    }
}
