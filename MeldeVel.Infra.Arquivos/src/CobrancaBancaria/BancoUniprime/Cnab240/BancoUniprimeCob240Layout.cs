/*
 * Describes the CNAB240 billing layout for bank code 084 to the rest of the system. The
 * constructor sets the fixed identifiers, the country, one wallet and three boleto formats.
 * Document species, remittance actions and bank occurrences all come from the one
 * TabelasDoBancoUniprime instance it creates. The boleto mode is read through to the license
 * property object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240
{
    internal class BancoUniprimeCob240Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// This table object is created once per layout and used by every Obter method, so all the
        /// lookup tables come from the same instance.
        /// </summary>
        private readonly TabelasDoBancoUniprime _tabelasDoBancoUniprime;

        public BancoUniprimeCob240Layout()
        {
            _tabelasDoBancoUniprime = new TabelasDoBancoUniprime();
            PropriedadeDaLicenca = new BancoUniprimePropriedadeDaLicenca();
            // Only one wallet is offered, and callers select it by code "009". Tipo is stored as
            // text.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "009",
                    Nome = "009 - Carteira Padrão Banco Uniprime Cnab240",
                    Tipo = "1"
                }
            };
            FormatosDeBoleto = new List<string> {"084_Boleto", "084_BoletoComprovanteEntrega", "084_BoletoLogoBancoRecibo"};
        }
        public string CodigoDoLayout => "084_CNAB240";
        public string DescricaoDoLayout => "Banco Uniprime CNAB240";
        /// <summary>
        /// A new list is built on each read, so a caller that edits it changes nothing in the
        /// layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "084" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoUniprime.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoUniprime.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }
        
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoUniprime.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento()=> _tabelasDoBancoUniprime.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// This value is not stored here. Each read asks PropriedadeDaLicenca, so it always matches
        /// that object.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
