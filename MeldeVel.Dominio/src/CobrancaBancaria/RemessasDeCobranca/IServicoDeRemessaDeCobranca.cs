/*
 * Service contract for RemessaCobranca remittances and their RemessaCobrancaBoleto lines: boletos
 * found through a FiltroBoletoCobranca are added with discount or rebate values, and the
 * remittance is then processed, saved to a directory, cancelled or removed. AdicionarRemessa
 * builds one from an occurrence code and a ContratoBancario, and three predicates classify such
 * codes per contract.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public interface IServicoDeRemessaDeCobranca
    {
        /// <summary>
        /// Held on the instance rather than passed per call, so a value set here stays in place for
        /// later calls on the same instance.
        /// </summary>
        bool ChamadoPeloServico { get; set; }

        string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo, int sequenciaDaRemessa);

        /// <summary>
        /// comLinhas, like preencherCombos below, defaults to false, so callers opt in.
        /// </summary>
        RemessaCobranca ObterPor(int remessaId, bool comLinhas = false);

        List<RemessaCobranca> ObterPor(int contratoId, RemessaCobrancaStatusEnum statusEnum, bool preencherCombos = false);

        List<RemessaCobrancaBoleto> ObterRemessaBoletosPor(int remessaId, bool preencherCombos = false);

        void AtualizarRemessaBoleto(List<RemessaCobrancaBoleto> remessasBoletos);

        void Remover(RemessaCobranca remessa);

        /// <summary>
        ///salva a remessa e salva as RemessaCobrancaBoleto que vão ter a ocorrencia "seu" alterado pela constante "A"
        /// </summary>
        /// <param name="remessaCobranca"></param>
        /// <returns> True se não teve problema e False se encontrou algum</returns>
        bool Cancelar(RemessaCobranca remessaCobranca);

        void RemoverRemessaBoletos(List<int> remessaBoletosIds);

        List<RemessaCobrancaBoleto> ObterBoletoDisponivelParaRemessa(FiltroBoletoCobranca filtroBoleto);

        List<RemessaCobrancaBoleto> ValidaBoletoParaRemessaDeDebitoCc(List<RemessaCobrancaBoleto> remessaCobrancaBoletos, RemessaCobranca remessaCobranca);

        /// <summary>
        /// descontoAbatimentoEnum defaults to EmPercentual, member 0 of DescontoAbatimentoEnum.
        /// </summary>
        void AdicionarBoletosRemessa(RemessaCobranca remessaCobranca, List<RemessaCobrancaBoleto> boletosParaRemessa, DescontoAbatimentoEnum descontoAbatimentoEnum = DescontoAbatimentoEnum.EmPercentual);

        /// <summary>
        /// This predicate, EhAlteracaoDescontoOuAbatimento and EhInclusaoDeProtestoNegativacao all
        /// take the contract along with the occurrence code, so callers need both.
        /// </summary>
        public bool EhAlteracaoVencimento(ContratoBancario contratoBancario, string ocorrencia);
        
        public bool EhAlteracaoDescontoOuAbatimento(ContratoBancario contratoBancario, string ocorrencia);

        /// <summary>
        /// Two overloads: this one takes protest or negativation settings and an optional
        /// descontoEmValor flag but no boletos, while the next takes the boleto list but no protest
        /// settings.
        /// </summary>
        public RemessaCobranca AdicionarRemessa(string ocorrencia, ContratoBancario contratoBancario, DateTime dataDeVencimento, decimal desconto, TipoProtestoNegativacaoEnum protestoNegativacaoEnum, int diasProtestoNegativcao, bool descontoEmValor = false);

        public RemessaCobranca AdicionarRemessa(List<RemessaCobrancaBoleto> boletosRemessa, string ocorrencia, ContratoBancario contratoBancario, DateTime dataDeVencimento, decimal desconto);
        
        /// <summary>
        /// Every parameter after remessaCobranca defaults to null, including the progress callback
        /// that takes two ints and a string.
        /// </summary>
        bool Processar(RemessaCobranca remessaCobranca, List<RemessaCobrancaArquivo> remessaArquivos = null, List<BoletoExcecao> boletoExcecaos = null, Action<int, int, string> progressoArgs = null);

        void SalvarArquivo(RemessaCobranca remessaCobranca, string diretorioSelecionado);

        void ProcessarAutomatico(ContratoBancario contratoBancario, EmpresaLocal empresaDoContrato, Action<string, object> logDeErroServico = null);
        
        /// <summary>
        /// Unlike AdicionarBoletosRemessa, this method gives descontoAbatimentoEnum no default, so
        /// the caller always picks percentage or amount.
        /// </summary>
        void CalcularValoresEPercentualDescontoAbatimentoPara(List<RemessaCobrancaBoleto> boletosParaRemessa,
                                                                     decimal descontoAbatimento,
                                                                     DescontoAbatimentoEnum descontoAbatimentoEnum);

        bool EhInclusaoDeProtestoNegativacao(ContratoBancario contratoBancario, string ocorrencia);
    }
}
