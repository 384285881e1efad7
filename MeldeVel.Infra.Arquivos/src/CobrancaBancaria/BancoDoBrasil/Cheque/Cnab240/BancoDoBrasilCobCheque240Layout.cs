/*
 * Describes the Banco do Brasil CNAB 240 cheque-custody layout to the rest of the program: fixed
 * identifiers, bank code, country, one portfolio and one boleto format. The lookup methods pass
 * straight through to a TabelasDoBancoDoBrasilChequeCnab240 instance made in the constructor. The
 * boleto modality is read from the license-property object, which is also made there.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240
{
    public class BancoDoBrasilCobCheque240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout; each lookup method below delegates to it and receives a freshly
        /// built collection.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilChequeCnab240 _tabelasDoBancoDoBrasilCnab240;

        public BancoDoBrasilCobCheque240Layout()
        {
            _tabelasDoBancoDoBrasilCnab240 = new TabelasDoBancoDoBrasilChequeCnab240();

            PropriedadeDaLicenca = new BancoDoBrasilCobCheque240PropriedadeDaLicenca();

            // Exactly one portfolio, code "1", is offered.
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "1",
                    Nome = "Carteira  - Custodia de Cheque",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string> { "001_Sem_Boleto" };
        }
        public string CodigoDoLayout => "001_CHEQUE_240";
        public string DescricaoDoLayout => @"PelnoLor CNAB240 - Custodia de Cheque";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changes made to a returned
        /// list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "001" };
        public List<string> Paises => new List<string>() { "BR" };
        public int TipoLayout => (EnumTipoLayoutGenerico.LayoutChequeRemessaERetorno).To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoDoBrasilCnab240.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterAcoesDaRemessa();
        }
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Always NaoDefinido here, since the license object sets it in its constructor and exposes
        /// no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
