/*
 * Application-service contract for bank contracts. It loads contracts by code, by code list, by
 * filter object, by database name, by company, or with licences, and it saves, updates without
 * lines, removes and duplicates them. It also has many yes/no checks that classify a bank number,
 * layout name or contract. Loaders use different defaults for related data: ObterPor(int) loads
 * lines by default, while ObterPor(string) and the code-list overload start with their extras off.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface IServicoDeContratoBancario
    {
        /// <summary>
        /// By default, lines are loaded and combos are not filled; with somenteAtivo an inactive
        /// contract is not returned (null).
        /// </summary>
        ContratoBancario ObterPor(int codigo, bool comLinhas = true, bool preencherCombos = false, bool somenteAtivo = false);

        ContratoBancario ObterPorComBanco(int codigo);

        List<ContratoBancario> ObterPor(List<int> codigos, bool comBanco = false);

        /// <summary>
        /// Takes a concrete FiltroContratoBancario object, unlike the repository's ObterPor, which
        /// accepts a params array of IFiltroContratoBancario expressions.
        /// </summary>
        List<ContratoBancario> ObterPor(FiltroContratoBancario filtro);

        List<ContratoBancario> ObterPor(string bancoDeDados, bool comLinhas = false);

        List<ContratoBancario> ObterTodos(bool preencherCombo = false);

        /// <summary>
        /// The company argument is optional here, while ObterTodosPor below requires one to be
        /// passed.
        /// </summary>
        List<ContratoBancario> ObterTodosComLicenca(EmpresaLocal empresaLocal = null);

        void Salvar(ContratoBancario contratoBancario);

        void AtualizarSemLinhas(ContratoBancario contratoBancario);

        void Remover(ContratoBancario contratoBancario);

        ContratoBancario Duplicar(ContratoBancario contrato, bool preencherCombos = false);
        /// <summary>
        /// Receives the company through the IEmpresaLocal interface, where other members take the
        /// concrete EmpresaLocal, and receives the return layout as a plain string.
        /// </summary>
        bool ChecarSomaDeTaxaAoValorDoCredito(ContratoBancario contratoBancario, IEmpresaLocal empresaLocal,string layoutDeRetorno);
        
        /// <summary>
        /// Plain bank checks take only the bank number as a string. Correspondent checks also take
        /// the ContratoBancario, so two contracts with the same bank number can get different
        /// answers.
        /// </summary>
        bool EhBancoItau(string numeroDoBanco);

        bool EhBancoDoBrasil(string numeroDoBanco);

        bool EhBancoTornevio(string numeroDoBanco);

        bool PrecisaPreencherSacadorAvalista(string numeroDoBanco, ContratoBancario contratoBancario);

        bool EhBancoDycovalCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contratoBancario);

        bool EhBancoDaycoval(string numeroDoBanco);

        bool EhBancoAlfa(string numeroDoBanco);

        bool EhBradesco(string numeroDoBanco);

        bool EhUnicred(string numeroDoBanco);

        bool EhSantander(string numeroDoBanco);

        bool EhCitibank(string numeroDoBanco);

        /// <summary>
        /// Has the same signature as ITodosOsContratoBancarioLicenca.ObterLicenca(string), which
        /// looks a licence up by file name.
        /// </summary>
        ContratoBancarioLicenca ObterLicenca(string arquivoNome);

        List<ContratoBancario> ObterTodosPor(EmpresaLocal empresaLocal);

        /// <summary>
        /// Both trailing parameters are optional: the null-contract check is on by default, and the
        /// candidate contract list defaults to null.
        /// </summary>
        ContratoBancario ObterPorFormaDePagamentoOuExcessao(EmpresaLocal empresaLocal, string formaDePagamento,
            bool validaSeOContratoEhNulo = true, List<ContratoBancario> contratos = null);

        /// <summary>
        /// Takes an IContaCorrenteCobranca instead of a bank number, as EhFibraCorrespondenteItau
        /// below also does.
        /// </summary>
        bool EhSafraCorrespondenteBradesco(IContaCorrenteCobranca conta);
        bool EhBanrisul(string numeroDoBanco);
        /// <summary>
        /// Layout checks such as this one, EhCnab400 and EhLayoutPix receive a remittance layout
        /// name, not a bank number.
        /// </summary>
        bool EhLayoutCnab641(string layoutDeRemessa);
        bool EhBancoDoNordeste(string numeroDoBanco);
        bool EhCaixa(string numeroDoBanco);
        bool EhSafra(string numeroDoBanco);
        bool EhCnab400(string layoutDeRemessa);

        bool EhFibraCorrespondenteItau(IContaCorrenteCobranca contaCorrente);
        bool EhSifraCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhFdicCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhLsInterBankCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhObmelorBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhBancoParaSaBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhBancoAbc(string numeroDoBanco);
        /// <summary>
        /// Its first argument is named contaCorrenteBanco, not numeroDoBanco as in the sibling
        /// correspondent checks.
        /// </summary>
        bool EhBancoDaycovalCorrespondenteItau(string contaCorrenteBanco, ContratoBancario contrato);
        bool EhBancoPineBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhBancoRnxFdicCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhBancoSicredi(string numeroDoBanco);
        bool EhBancoIndustrial(string numeroDoBanco);
        bool EhBancoQuataInvestimentosCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);                        
        /// <summary>
        /// Shares its name with the repository method in ITodosOsContratoBancario, as
        /// AtualizarDadosApi below also does.
        /// </summary>
        void AtualizarProximoNossoNumero(ContratoBancario contratoBancario);

        bool EhBancoAmazonia(string numeroDoBanco);
        bool EhBancoBbmComoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato);
        bool EhBancoFibra(string numeroDoBanco);
        /// <summary>
        /// Has the same signature as EhCaixa above; check which one a caller uses before changing
        /// either.
        /// </summary>
        bool EhBancoCaixa(string numeroDoBanco);
        void AtualizarDadosApi(ContratoBancario contrato);
        void ValidaEmpresasDoContrato(ContratoBancario contratoBancario, List<ContratoBancarioEmpresa> empresasDoContrato);
        string TestarComunicacaoCyroNorApi(ContratoBancario contrato);
        ContratoBancario NovoContrato();
        void PreencherBanco(ContratoBancario contratoBancario);
        bool HabilitaUsoRateioDeCredito(ContratoBancario contratoBancario);
        /// <summary>
        /// Takes a cobrança layout string as its second argument, where the correspondent checks
        /// above take a contract.
        /// </summary>
        bool EhBancoFromtisComoCorrespondenteItau(string numeroDoBanco, string layoutCobranca);        
        bool HabilitaParametrosContasAReceberEContabilizacaoRetorno(ContratoBancario contratoBancario);        
        bool EhLayoutPix(string layoutDeRemessa);

    }
}
