/*
 * Describes the CBR454 remittance layout for seven-digit agreements under bank code 001: its
 * identifiers, bank and country codes, six accepted carteiras and one boleto format. Document
 * species, remittance actions and bank occurrences are not stored here. They are read from a
 * shared Cnab400 tables object. License properties come from a companion object built in the
 * constructor.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Convenio7
{
    public class BancoDoBrasilCob250Convenio7Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// One tables instance serves every Obter lookup below. Those lookups delegate to it and
        /// hold no data of their own.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab400 _tabelasDoBancoDoBrasilCnab400;

        public BancoDoBrasilCob250Convenio7Layout()
        {
            _tabelasDoBancoDoBrasilCnab400 = new TabelasDoBancoDoBrasilCnab400();
            PropriedadeDaLicenca = new BancoDoBrasilCob250Convenio7PropriedadeDaLicenca();
            // Carteira 17 is the only entry whose Tipo is 7; all the others use 1.
            Carteiras = new List<ICarteira>() {
                new Carteira() { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira() { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira() { Codigo = "15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira() { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "7" },
                new Carteira() { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira() { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
            };
            FormatosDeBoleto = new List<string>() { "001_Boleto" };
        }

        public string CodigoDoLayout => "001_CBR454_7";

        public string DescricaoDoLayout => "PelnoLor CBR454 - Convênio 7 Posições";

        /// <summary>
        /// This property is expression-bodied, so each read returns a new list, and a caller's
        /// changes to it are not seen by later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// The enum member is turned into an int through the To extension, so the value follows
        /// that member's numeric value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoDoBrasilCnab400.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterEspeciesDeDocumentos();
        }


        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// This reads through to the license object, whose constructor fixes the value at
        /// NaoDefinido, so this property is NaoDefinido as well.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
