/*
 * Describes the Viacred CNAB 240 remittance layout for bank code "085", with one carteira ("01"),
 * two boleto formats and its license properties. Lookups for document species, occurrences and
 * remittance actions are delegated to the single TabelasDoBancoViacredCob240 instance built in the
 * constructor.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240
{
    public class BancoViacredCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoViacredCob240 _tabelasBancoBradesco;

        public BancoViacredCob240Layout()
        {
            _tabelasBancoBradesco = new TabelasDoBancoViacredCob240();
            PropriedadeDaLicenca = new BancoViacredCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "01", Nome = "Cobrança Simples com Registro", Tipo = "1" },
            };

            FormatosDeBoleto = new List<string>
            {
                "085_Boleto",
                "085_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "085_Cnab240";

        public string DescricaoDoLayout => "Banco Viacred CNAB240";

        /// <summary>
        /// A new list is built on every read, so changes a caller makes are not kept; Paises
        /// behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "085" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasBancoBradesco.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasBancoBradesco.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasBancoBradesco.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasBancoBradesco.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Forwarded from the license properties rather than stored.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
