/*
 * Holds one bank account's remittance or return data and ties it to file handling.
 * LayoutDePagamento picks a layout by code from all layouts found by LayoutsDePagamento. That
 * layout yields either a remittance generator that writes this account, or a return reader whose
 * result is copied back into this instance. The constructor creates the account id, payer and
 * payment list empty, so callers can fill them without null checks.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public class ContaCorrente
    {
        #region Construtores

        public ContaCorrente()
        {
            NumeroDaConta = new IdentificacaoDaContaCorrente();
            Sacado = new EntidadeBancaria();
            ListaDePagamentos = new List<TransacaoDePagamento>();
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Must equal the CodigoDoLayout of a discovered layout before either file method is
        /// called. The match is exact, case-sensitive string equality.
        /// </summary>
        public string LayoutDePagamento { get; set; }

        /// <summary>
        /// Sacado passa os dados do cedente/devedor/beneficiário/sacado de acordo com as informações do arquivo de retorno de uma conta corrente
        /// </summary>
        public EntidadeBancaria Sacado { get; set; }

        public IdentificacaoDaContaCorrente NumeroDaConta { get; set; }
        public string Controle { get; set; }
        public string NumeroDoConvenio { get; set; }
        public string ParametroTransmissao { get; set; }
        public int NumeroDaRemessa { get; set; }

        /// <summary>
        /// Lista de pagamento
        /// </summary>
        public List<TransacaoDePagamento> ListaDePagamentos { get; set; }
        public int NumeroDoRetorno { get; set; }
        public int NumeroDaListaDeDebito { get; set; }
        public EnumTiposDeContaGenerico TipoDeConta { get; set; }
        public int CodigoDeOrigemDoArquivo { get; set; }
        public DateTime DataEHoraDaRemessa { get; set; }
        public DateTime DataEHoraDoRetorno { get; set; }
        public EnumTiposDeProcessamentoGenerico TipoDeProcessamento { get; set; }
        public string CodigoDoBanco { get; set; }
        public string NomeDoBanco { get; set; }
        /// <summary>
        /// Writes a remittance file from this account's current data, through the generator its
        /// layout selects.
        /// </summary>
        public void GereArquivoDeRemessaParaPagamento(string nomeELocalDoArquivo)
        {
            var geradorDeArquivoRemessa = ObtenhaGeradorDeArquivoDeRemessa();
            geradorDeArquivoRemessa.GereArquivo(nomeELocalDoArquivo);
        }
        /// <summary>
        /// Only NumeroDaConta, ListaDePagamentos and Sacado are taken from the result. Header
        /// fields such as NumeroDoRetorno or DataEHoraDoRetorno keep their current values here. The
        /// list and objects are assigned by reference, so this instance now shares them with the
        /// reader's result.
        /// </summary>
        public void LeiaArquivoDeRetornoDePagamento(string nomeELocalDoArquivo)
        {
            var leitorDeArquivoDeRetorno = ObtenhaLeitorDeArquivoDeArquivoDeRetorno();
            var contaCorrente = leitorDeArquivoDeRetorno.LeiaArquivoDeRetorno(nomeELocalDoArquivo);

            NumeroDaConta = contaCorrente.NumeroDaConta;
            ListaDePagamentos = contaCorrente.ListaDePagamentos;
            Sacado = contaCorrente.Sacado;
        }

        private BaseGeradorDeArquivoDeRemessa ObtenhaGeradorDeArquivoDeRemessa()
        {
            ArquivosDeRemessa _arquivosDeRemessa = ArquivosDeRemessa.ObtenhaInstancia();
            var layouts = new LayoutsDePagamento();

            // Layouts are found again by reflection on every call. FirstOrDefault yields null when
            // no layout carries this code, and that null is passed straight to the factory.
            ILayoutDePagamento layoutDePagamento = layouts.ObterTodosOsLayouts().FirstOrDefault(l => l.CodigoDoLayout == this.LayoutDePagamento);



            var geradorDeArquivoDeRemessa = _arquivosDeRemessa.CrieManipuladorDeArquivo(layoutDePagamento);
            // Gives the generator this account as the source of everything it writes.
            geradorDeArquivoDeRemessa.ContaCorrente = this;
            
            return geradorDeArquivoDeRemessa;
        }

        private BaseLeitorDeArquivosDeRetorno ObtenhaLeitorDeArquivoDeArquivoDeRetorno()
        {
            var arquivosDeRetorno = FabricaDeLeitoresDeArquivosDeRetorno.ObtenhaInstancia();
            var layouts = new LayoutsDePagamento();

            // Uses the same lookup as the generator path, so both directions resolve the same
            // layout for a given code.
            ILayoutDePagamento layoutDePagamento = layouts.ObterTodosOsLayouts().FirstOrDefault(l => l.CodigoDoLayout == this.LayoutDePagamento);

            var leitorDeArquivoDeRetorno = arquivosDeRetorno.CrieManipuladorDeArquivo(layoutDePagamento);
            // The reader gets this instance before reading. LeiaArquivoDeRetornoDePagamento still
            // copies fields from the returned object.
            leitorDeArquivoDeRetorno.ContaCorrente = this;
            
            return leitorDeArquivoDeRetorno;
        }
        #endregion
    }
}
