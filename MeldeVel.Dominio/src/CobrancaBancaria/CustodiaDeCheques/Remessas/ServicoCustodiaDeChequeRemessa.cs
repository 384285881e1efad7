/*
 * Manages cheque custody remittances: creating them, attaching cheques, turning them into a bank
 * remittance file, and cancelling, removing or exporting them. When cheques are added, each
 * remittance cheque is first turned into a custody cheque row and saved. The rows are then read
 * back by remittance code and open status, so that each remittance cheque can be linked to its
 * custody row through CodigoCustodiaCheque. Processar reads those links to build the file from the
 * contract's name template and sequences, then moves the cheques to EmRemessa; Cancelar needs
 * every linked cheque to be in that status and moves them back to open. Writes that belong
 * together run in one scope from _controleDeTransacao, and Complete is called only after the last
 * step in the scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    /// <summary>
    /// Holds no state of its own besides the injected dependencies, so each method works only from
    /// its arguments and what the repositories and services return.
    /// </summary>
    public class ServicoCustodiaDeChequeRemessa : IServicoCustodiaDeChequeRemessa
    {
        /// <summary>
        /// Each Crie() opens a transaction scope; work inside a using block is committed only when
        /// Complete is reached, so an exception before that point leaves the scope uncommitted.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsCustodiaDeChequeRemessa _todasAsCustodiaDeChequeRemessa;
        private readonly ITodasAsCustodiaDeChequeRemessaArquivo _todasAsCustodiaDeChequeRemessaArquivo;
        private readonly ITodasAsCustodiaDeChequeRemessaCheque _todasAsCustodiaDeChequeRemessaCheque;
        /// <summary>
        /// Owns the custody cheque rows: saving, lookup by remittance and status or by code, status
        /// changes with occurrence text, and cancelling.
        /// </summary>
        private readonly IServicoCustodiaCheque _servicoCustodiaCheque;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly IServicoDeArquivoCobranca _servicoDeArquivoCobranca;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly ITodosOsContratoBancarioParametroCustodiaDeCheque _todosOsContratoBancarioParametroCustodiaDeCheque;
        private readonly IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;

        public ServicoCustodiaDeChequeRemessa(IControleDeTransacao controleDeTransacao, ITodasAsCustodiaDeChequeRemessa todasAsCustodiaDeChequeRemessa, ITodasAsCustodiaDeChequeRemessaArquivo todasAsCustodiaDeChequeRemessaArquivo, ITodasAsCustodiaDeChequeRemessaCheque todasAsCustodiaDeChequeRemessaCheque, IServicoCustodiaCheque servicoCustodiaCheque, IUsuarioConectado usuarioConectado, ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca, IServicoDeArquivoCobranca servicoDeArquivoCobranca, IServicoDeContratoBancario servicoDeContratoBancario, IServicoDeContaCorrente servicoDeContaCorrente, IServicoDeInfraArquivo servicoDeInfraArquivo, IServicoCobrancaLayout servicoCobrancaLayout, ITodosOsContratoBancarioParametroCustodiaDeCheque todosOsContratoBancarioParametroCustodiaDeCheque, IServicoVencimentoDiaUtil servicoVencimentoDiaUtil)
        {
            _controleDeTransacao = controleDeTransacao;
            _todasAsCustodiaDeChequeRemessa = todasAsCustodiaDeChequeRemessa;
            _todasAsCustodiaDeChequeRemessaArquivo = todasAsCustodiaDeChequeRemessaArquivo;
            _todasAsCustodiaDeChequeRemessaCheque = todasAsCustodiaDeChequeRemessaCheque;
            _servicoCustodiaCheque = servicoCustodiaCheque;
            _usuarioConectado = usuarioConectado;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
            _servicoDeArquivoCobranca = servicoDeArquivoCobranca;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _servicoCobrancaLayout = servicoCobrancaLayout;
            _todosOsContratoBancarioParametroCustodiaDeCheque = todosOsContratoBancarioParametroCustodiaDeCheque;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
        }

        /// <summary>
        /// Precondition: the remittance already has its Codigo, and every cheque in the list has a
        /// CodigoCheque that the saved custody rows will carry, because a cheque with no matching
        /// open custody row has no Codigo to copy.
        /// </summary>
        public void AdicionarChequesRemessa(CustodiaDeChequeRemessa remessa, List<CustodiaDeChequeRemessaCheque> chequesParaRemessa)
        {
            // The custody rows are saved before the transaction opens; only the remittance-cheque
            // rows and the occurrence entries are written inside it.
            _servicoCustodiaCheque.Salvar(ObterCustodiaChequeDe(chequesParaRemessa, remessa));
            // ObterCustodiaChequeDe sets RemessaId to this remittance and Status to EmAberto, so
            // this query returns the rows just saved, together with any other open rows already
            // tied to the same remittance.
            var custodiaChequesRemessa = _servicoCustodiaCheque.ObterPor(remessa.Codigo, CustodiaDeChequeStatusEnum.EmAberto);
            chequesParaRemessa.ForEach(c =>
            {
                var custodiaDeCheque = custodiaChequesRemessa.FirstOrDefault(x => x.CodigoCheque == c.CodigoCheque);
                c.RemessaId = remessa.Codigo;
                c.CodigoCustodiaCheque = custodiaDeCheque.Codigo;
            });
            using (var tran = _controleDeTransacao.Crie())
            {
                _todasAsCustodiaDeChequeRemessaCheque.Incluir(chequesParaRemessa);
                // One occurrence is recorded for each custody cheque returned by the query above,
                // and the text carries the remittance code.
                _servicoCustodiaCheque.GerarOcorrencia(custodiaChequesRemessa, $"Inclusão na remessa [{remessa.Codigo}]");
                tran.Complete();
            }
        }

        /// <summary>
        /// Creates an empty open remittance; Incluir returns the generated key, which is copied
        /// into Codigo so callers can attach cheques to it next.
        /// </summary>
        public CustodiaDeChequeRemessa AdicionarRemessa(ContratoBancario contratroBancario)
        {
            var novaRemessa = ObterNovaRemessa(contratroBancario);
            var remessaId = _todasAsCustodiaDeChequeRemessa.Incluir(novaRemessa);
            novaRemessa.Codigo = remessaId;
            return novaRemessa;
        }

        /// <summary>
        /// Builds the unsaved header: current time, open status, the connected user's name and the
        /// contract's delivery agency. The agency is an empty string when the contract has no
        /// custody parameter or the parameter's value is null.
        /// </summary>
        private CustodiaDeChequeRemessa ObterNovaRemessa(ContratoBancario contratroBancario)
        {
            return new CustodiaDeChequeRemessa
            {
                Data = DateTime.Now,
                StatusEnum = CustodiaDeChequeRemessaStatusEnum.EmAberto,
                ContratoId = contratroBancario.Codigo,
                Usuario = _usuarioConectado.UserName,
                AgenciaEntrega = contratroBancario.ParametroCustodiaDeCheque?.AgenciaEntrega ?? string.Empty
            };
        }

        /// <summary>
        /// Same as the single-argument overload plus the cheque linking of AdicionarChequesRemessa,
        /// but every step runs in one transaction. The returned object is the in-memory header with
        /// Codigo and Cheques filled in.
        /// </summary>
        public CustodiaDeChequeRemessa AdicionarRemessa(List<CustodiaDeChequeRemessaCheque> custodiaDeChequeRemessaCheques, ContratoBancario contratroBancario)
        {
            var novaRemessa = ObterNovaRemessa(contratroBancario);
            int remessaId;
            CustodiaDeChequeRemessa remessa;
            using (var tran = _controleDeTransacao.Crie())
            {
                remessaId = _todasAsCustodiaDeChequeRemessa.Incluir(novaRemessa);
                // Reloaded from storage so that ObterCustodiaChequeDe gets the stored Codigo, Data
                // and AgenciaEntrega for the custody rows.
                remessa = ObterPor(remessaId);
                _servicoCustodiaCheque.Salvar(ObterCustodiaChequeDe(custodiaDeChequeRemessaCheques, remessa));
                var custodiaChequesRemessa = _servicoCustodiaCheque.ObterPor(remessaId, CustodiaDeChequeStatusEnum.EmAberto);
                novaRemessa.Codigo = remessaId;
                // Every cheque needs an open custody row with the same CodigoCheque; its Codigo
                // becomes the link used later by Cancelar, Processar and RemoverRemessaCheques.
                custodiaDeChequeRemessaCheques.ForEach(c =>
                {
                    var custodiaDeCheque = custodiaChequesRemessa.FirstOrDefault(x => x.CodigoCheque == c.CodigoCheque);
                    c.RemessaId = novaRemessa.Codigo;
                    c.CodigoCustodiaCheque = custodiaDeCheque.Codigo;
                });
                _todasAsCustodiaDeChequeRemessaCheque.Incluir(custodiaDeChequeRemessaCheques);
                novaRemessa.Cheques = custodiaDeChequeRemessaCheques;
                tran.Complete();
            }
            return novaRemessa;
        }

        /// <summary>
        /// Maps each remittance cheque to a new open custody cheque tied to the remittance. The
        /// contract is read once, and its agency and account are copied to every row. For a
        /// pre-dated cheque, DataCredito is the business-day service's answer for the day after the
        /// cheque date; for any other cheque, DataCredito is the cheque date.
        /// </summary>
        private List<CustodiaDeCheque> ObterCustodiaChequeDe(List<CustodiaDeChequeRemessaCheque> custodiaDeChequeRemessaCheques, CustodiaDeChequeRemessa remessa)
        {
            var contratoRemessa = _servicoDeContratoBancario.ObterPor(remessa.ContratoId, true);
            return custodiaDeChequeRemessaCheques.Select(c => new CustodiaDeCheque
            {
                Agencia = c.Agencia,
                CodigoCheque = c.CodigoCheque,
                CodigoParceiro = c.CodigoParceiro,
                Conta = c.Conta,
                ContaContabil = c.ContaContabil,
                ContratoId = remessa.ContratoId,
                CotasAReceberId = c.CotasAReceberId,
                DataCheque = c.DataCheque,
                DataRecibo = c.DataRecibo,
                EhPreDatado = c.EhPreDatado,
                DataCredito = c.EhPreDatado ? _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(c.DataCheque.AddDays(1)) : c.DataCheque,
                NomeParceiro = c.NomeParceiro,
                ValorCheque = c.ValorCheque,
                NumeroBanco = c.NumeroBanco,
                PaisBanco = c.PaisBanco,
                Status = CustodiaDeChequeStatusEnum.EmAberto,
                NumeroCheque = c.NumeroCheque,
                RemessaId = remessa.Codigo,
                FilialId = c.FilialId,
                DataRemessa = remessa.Data,
                AgenciaEntrega = remessa.AgenciaEntrega,
                CodigoDeBarra = c.CodigoDeBarraCheque,
                AgenciaContrato = contratoRemessa.Agencia,
                ContaContrato = contratoRemessa.Conta
            }).ToList();
        }

        /// <summary>
        /// Updates the given remittance-cheque rows as one batch in one transaction.
        /// </summary>
        public void AtualizarRemessaCheque(List<CustodiaDeChequeRemessaCheque> remessaCheques)
        {
            using (var tran = _controleDeTransacao.Crie())
            {
                _todasAsCustodiaDeChequeRemessaCheque.Atualizar(remessaCheques);
                tran.Complete();
            }
        }

        /// <summary>
        /// Reopens a processed remittance. Status is set to EmAberto only in memory; it is saved at
        /// the end, inside the same transaction as the other writes.
        /// </summary>
        public bool Cancelar(CustodiaDeChequeRemessa remessa)
        {
            var remessaCheque = ObterPor(remessa.Codigo, true);

            remessaCheque.StatusEnum = CustodiaDeChequeRemessaStatusEnum.EmAberto;

            var codigosCustodiaCheques = remessaCheque.Cheques.Select(c => c.CodigoCustodiaCheque).ToList();

            var custodiaCheques = _servicoCustodiaCheque.ObterPor(codigosCustodiaCheques);

            // If even one linked custody cheque is no longer EmRemessa, the method throws before
            // any write happens, so nothing changes.
            if (custodiaCheques.Exists(c => c.Status != CustodiaDeChequeStatusEnum.EmRemessa))
                throw new Exception("Existem cheques com status diferente de remessa. Essa remessa não pode ser cancelada.");

            using (var tran = _controleDeTransacao.Crie())
            {
                // Removes the remittance's file links, then returns the cheques to open with an
                // occurrence that names the remittance, then saves the reopened header.
                _todasAsCustodiaDeChequeRemessaArquivo.Remover(remessaCheque.Codigo);
                _servicoCustodiaCheque.AtualizarStatusCheques(custodiaCheques, CustodiaDeChequeStatusEnum.EmAberto,true, $"Cancelamento da remessa [{remessaCheque.Codigo}]");
                _todasAsCustodiaDeChequeRemessa.Atualizar(remessaCheque);
                tran.Complete();
            }
            // Returns true whenever it ends; any failure surfaces as an exception.
            return true;
        }

        /// <summary>
        /// Lists open custody cheques, optionally for one local company, as candidate remittance
        /// cheques. LogCheque holds a warning when agency, account or barcode is null or empty, and
        /// an empty string otherwise. CodigoCustodiaCheque is not filled here; it is set once the
        /// cheques are added to a remittance.
        /// </summary>
        public List<CustodiaDeChequeRemessaCheque> ObterChequesDisponivelParaRemessa(EmpresaLocal empresaLocal = null)
        {
            var custodiaDeCheques = _servicoCustodiaCheque.ObterEmAbertosPor(empresaLocal);
            return custodiaDeCheques.Select(c => new CustodiaDeChequeRemessaCheque
            {
                Agencia = c.Agencia,
                CodigoCheque = c.CodigoCheque,
                CodigoParceiro = c.CodigoParceiro,
                Conta = c.Conta,
                ContaContabil = c.ContaContabil,
                CotasAReceberId = c.CotasAReceberId,
                DataCheque = c.DataCheque,
                DataRecibo = c.DataRecibo,
                EhPreDatado = c.EhPreDatado,
                NomeParceiro = c.NomeParceiro,
                NumeroBanco = c.NumeroBanco,
                NumeroCheque = c.NumeroCheque,
                PaisBanco = c.PaisBanco,
                ValorCheque = c.ValorCheque,
                FilialId = c.FilialId,
                LogCheque = string.IsNullOrEmpty(c.Agencia) || string.IsNullOrEmpty(c.Conta) || string.IsNullOrEmpty(c.CodigoDeBarra) ? "Cheque sem Agência ou Conta ou Código de Barras" : string.Empty,
                CodigoDeBarraCheque = c.CodigoDeBarra,
            }).ToList();
        }

        /// <summary>
        /// Expands a name template. Each of the tokens {Date:fmt}, {SeqFile:Nk}, {SeqRem:Nk} and
        /// {MesRem:...} is replaced at its first occurrence only, in that order. Each token needs a
        /// closing brace: without one, IndexOf returns -1, the length passed to Substring is
        /// negative, and Substring throws. A null or empty template is returned unchanged.
        /// </summary>
        public string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo, int sequenciaDaRemessa)
        {
            if (string.IsNullOrEmpty(formatoDoArquivo)) return formatoDoArquivo;

            if (formatoDoArquivo.Contains("{Date:"))
            {
                var indexE = formatoDoArquivo.IndexOf("{Date:", StringComparison.Ordinal);
                var indexF = formatoDoArquivo.IndexOf("}", indexE, StringComparison.Ordinal);
                // The text between "{Date:" and "}" is the .NET date format; it is applied to the
                // current local time with the current culture, and the whole token, braces
                // included, is replaced by the result.
                var formatoData = formatoDoArquivo.Substring(indexE + "{Date:".Length, indexF - (indexE + "{Date:".Length));
                var data = DateTime.Now.ToString(formatoData);
                formatoDoArquivo = formatoDoArquivo.Remove(indexE, indexF - indexE + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexE, data);
            }

            if (formatoDoArquivo.Contains("{SeqFile:"))
            {
                var indexE = formatoDoArquivo.IndexOf("{SeqFile:", StringComparison.Ordinal);
                var indexF = formatoDoArquivo.IndexOf("}", indexE, StringComparison.Ordinal);
                var seqFile = formatoDoArquivo.Substring(indexE + "{SeqFile:".Length, indexF - (indexE + "{SeqFile:".Length));
                // The width is the token text with its N characters removed. For example,
                // "{SeqFile:N2}" with file 1 gives "01"; "N0" gives width 0, so PadLeft adds
                // nothing and 12 stays "12".
                var sequenciaArquivoFormatada = sequenciaDoArquivo.ToString().PadLeft(seqFile.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(indexE, indexF - indexE + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexE, sequenciaArquivoFormatada);
            }

            if (formatoDoArquivo.Contains("{SeqRem:"))
            {
                var indexE = formatoDoArquivo.IndexOf("{SeqRem:", StringComparison.Ordinal);
                var indexF = formatoDoArquivo.IndexOf("}", indexE, StringComparison.Ordinal);
                var seqRem = formatoDoArquivo.Substring(indexE + "{SeqRem:".Length, indexF - (indexE + "{SeqRem:".Length));
                // Same rule for the remittance sequence. For example, "{SeqRem:N3}" with 7 gives
                // "007".
                var sequenciaRemessaFormatada = sequenciaDaRemessa.ToString().PadLeft(seqRem.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(indexE, indexF - indexE + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexE, sequenciaRemessaFormatada);
            }

            // Only this last token decides the return point: without {MesRem:, the text expanded
            // so far is returned here.
            if (!formatoDoArquivo.Contains("{MesRem:")) return formatoDoArquivo;
            {
                var indexE = formatoDoArquivo.IndexOf("{MesRem:", StringComparison.Ordinal);
                var indexF = formatoDoArquivo.IndexOf("}", indexE, StringComparison.Ordinal);
                // The month is taken from today's date; any text after "{MesRem:" is ignored.
                // Months 1 to 9 become a single unpadded digit (for example "03" becomes 3, then
                // "3"), and 10, 11 and 12 become O, N and D.
                var mesRem = DateTime.Today.ToString("MM").To<int>();
                string mesFormatado;
                switch (mesRem)
                {
                    case 10:
                        mesFormatado = "O";
                        break;
                    case 11:
                        mesFormatado = "N";
                        break;
                    case 12:
                        mesFormatado = "D";
                        break;
                    default:
                        mesFormatado = mesRem.ToString();
                        break;
                }
                formatoDoArquivo = formatoDoArquivo.Remove(indexE, indexF - indexE + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexE, mesFormatado);

                return formatoDoArquivo;
            }
        }

        /// <summary>
        /// Without comLinhas, only the header is read. With it, the cheque links and file links are
        /// loaded into Cheques and Arquivos, which Cancelar, Processar and SalvarArquivo depend on.
        /// </summary>
        public CustodiaDeChequeRemessa ObterPor(int remessaId, bool comLinhas = false)
        {
            var remessa = _todasAsCustodiaDeChequeRemessa.ObterPor(remessaId);

            if (!comLinhas) return remessa;

            remessa.Cheques = _todasAsCustodiaDeChequeRemessaCheque.ObterPor(remessaId);
            remessa.Arquivos = _todasAsCustodiaDeChequeRemessaArquivo.ObterPor(remessaId);

            return remessa;
        }

        public List<CustodiaDeChequeRemessa> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusEnum)
        {
            return _todasAsCustodiaDeChequeRemessa.ObterPor(contratoId, statusEnum);
        }

        public List<CustodiaDeChequeRemessaCheque> ObterRemessaChequesPor(int remessaId)
        {
            return _todasAsCustodiaDeChequeRemessaCheque.ObterPor(remessaId);
        }

        /// <summary>
        /// Generates the remittance file and marks the remittance as processed. The callback always
        /// receives 0 and 0 with a status message. The optional remessaArquivos list is an output:
        /// it is cleared and refilled with the file records that were created. The method returns
        /// true or throws.
        /// </summary>
        public bool Processar(CustodiaDeChequeRemessa remessaCheque, EmpresaLocal empresaLocal = null, List<CustodiaDeChequeRemessaArquivo> remessaArquivos = null, Action<int, int, string> progressoArgs = null)
        {
            var progressoRange = 0;
            var progressoAtual = 0;
            progressoArgs?.Invoke(progressoRange, progressoAtual, "Iniciando processamento da remessa aguarde...");

            var contratroBancario = _servicoDeContratoBancario.ObterPor(remessaCheque.ContratoId, true);

            // Contracts whose license origin is OrigemArquivo are rejected before anything is read
            // or written.
            if (contratroBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemArquivo)
                throw new Exception("Não e permitido gerar Remessa para contrato com a licença [" + contratroBancario.OrigemDaLicencaEnum.GetDescription() + "]");

            var remessa = ObterPor(remessaCheque.Codigo, true);
            // The delivery agency from the caller's object replaces the stored one; it later flows
            // to the account, the header and the custody cheques.
            remessa.AgenciaEntrega = remessaCheque.AgenciaEntrega;

            if (remessa.Cheques.Count == 0)
            {
                throw new Exception("O arquivo de remessa que está sendo processado não possui cheques.");
            }

            // Date and status are changed in memory; they reach storage only through the Atualizar
            // call inside the transaction below.
            remessa.Data = DateTime.Now;
            remessa.StatusEnum = CustodiaDeChequeRemessaStatusEnum.Processada;

            var remessaArquivosReturn = new List<CustodiaDeChequeRemessaArquivo>();
            // Counts the remittances of this contract already processed for the new date, and adds
            // one after the lookup. For example, with 2 found, file sequences 1 to 3 are tried
            // when the name is chosen.
            var sequenciaDoArquivo = _todasAsCustodiaDeChequeRemessa.ObterPor(contratroBancario.Codigo, CustodiaDeChequeRemessaStatusEnum.Processada, remessa.Data).Count();
            var custodiaChequeCodigos = remessa.Cheques.Select(b => b.CodigoCustodiaCheque).ToList();

            var custodiaCheques = _servicoCustodiaCheque.ObterPor(custodiaChequeCodigos);

            sequenciaDoArquivo++;
            // A null custody parameter also ends here, because the null-conditional access yields
            // null, so the parameter is not null from this point on.
            if (string.IsNullOrEmpty(contratroBancario.ParametroCustodiaDeCheque?.DiretorioParaRemessa))
                throw new Exception($"Não foi encontrato o diretório para salvar a remessa na configuração do contrato [{contratroBancario.Codigo} - {contratroBancario.Descricao}]");

            // The contract's remittance sequence is increased in memory and saved later by
            // AtualizarOuIncluirParametroCustodiaDeCheque, inside the transaction.
            contratroBancario.ParametroCustodiaDeCheque.SequenciaDeRemessa++;
            remessa.SequenciaRemessa = contratroBancario.ParametroCustodiaDeCheque.SequenciaDeRemessa;

            var nomeDoArquivo = ObterNomeDoArquivo(contratroBancario, remessa.SequenciaRemessa, 1, sequenciaDoArquivo);
            remessa.Descricao = nomeDoArquivo;

            var contaCorrenteCobranca = _servicoDeContaCorrente.ObterContaCorrente(contratroBancario, contratroBancario.ModalidadeId, true);
            // Takes the first layout the layout service returns for the listed layout codes and
            // the contract's bank number; at least one must exist, or there is no CodigoDoLayout
            // to read.
            contaCorrenteCobranca.LayoutDeCobranca = _servicoCobrancaLayout.ObterPor(new List<int>() { 14, 12, 13 }, contratroBancario.BancoNumero).FirstOrDefault().CodigoDoLayout;

            var arquivoParaRemessa = _servicoDeInfraArquivo.Combinar(contratroBancario.ParametroCustodiaDeCheque.DiretorioParaRemessa, nomeDoArquivo);
            contaCorrenteCobranca.NumeroRemessa = remessa.SequenciaRemessa;

            contaCorrenteCobranca.AgenciaEntrega = remessa.AgenciaEntrega;

            contaCorrenteCobranca.ConvenioCheque = contratroBancario.ParametroCustodiaDeCheque?.ConvenioCheque ?? string.Empty;
            // Uses the occurrence code of the contract's first remittance action, so the contract
            // needs at least one.
            contaCorrenteCobranca.AcaoRemessa = contratroBancario.AcoesDaRemessa.FirstOrDefault().OcorrenciaCodigo;

            var documentosCobranca = _servicoCustodiaCheque.ObterDocumentosDeCobranca(contratroBancario, contaCorrenteCobranca, custodiaCheques, empresaLocal, true);
            contaCorrenteCobranca.DocumentosCobranca = documentosCobranca;

            // The documents are attached and calculated before the file is generated, and the file
            // is written to disk at the combined directory and name before any database write.
            contaCorrenteCobranca.CalcularBoleto(documentosCobranca);
            progressoArgs?.Invoke(progressoRange, progressoAtual, "Iniciando a geração do aquivo de remessa aguarde...");
            contaCorrenteCobranca.GeraArquivoDeRemessa(arquivoParaRemessa);

            // The generated file is read back into an in-memory record; for some contracts the
            // disk copy is deleted in the process.
            var remessaArquivo = ObterRemessaArquivo(contratroBancario, remessa, custodiaCheques, arquivoParaRemessa);
            remessaArquivosReturn.Add(remessaArquivo);
            progressoArgs?.Invoke(progressoRange, progressoAtual, "Finalizando a geração do aquivo de remessa aguarde...");
            // Saves the parameter sequence, the file content and its link, the processed header,
            // and the cheques moved to EmRemessa as one unit. The file on disk is already written,
            // and it stays there if this scope is not completed.
            using (var tran = _controleDeTransacao.Crie())
            {
                AtualizarOuIncluirParametroCustodiaDeCheque(contratroBancario);
                IncluirRemessaArquivo(remessaArquivosReturn);
                _todasAsCustodiaDeChequeRemessa.Atualizar(remessa);
                // The delivery agency is copied to each custody cheque before the list is passed
                // to the status update.
                custodiaCheques.ForEach(c => c.AgenciaEntrega = remessa.AgenciaEntrega);
                _servicoCustodiaCheque.AtualizarStatusCheques(custodiaCheques, CustodiaDeChequeStatusEnum.EmRemessa,true, $"Processamento da remessa [{remessa.Codigo}]");
                tran.Complete();
            }
            if (remessaArquivos != null)
            {
                remessaArquivos.Clear();
                remessaArquivosReturn.ForEach(remessaArquivos.Add);
            }

            return true;
        }

        /// <summary>
        /// A parameter that is missing or has code 0 has not been stored yet. In that case a
        /// default row is inserted with the in-memory sequence and read back, so the incremented
        /// sequence is saved on this path too.
        /// </summary>
        private void AtualizarOuIncluirParametroCustodiaDeCheque(ContratoBancario contratroBancario)
        {
            if (contratroBancario.ParametroCustodiaDeCheque == null ||
                contratroBancario.ParametroCustodiaDeCheque?.Codigo == 0)
            {
                // When the parameter is inserted here, the name template
                // "CH{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.REM" is used: with file 1 and remittance
                // 7 it yields CH, then the date, then "17.REM". The directory comes from the
                // contract itself, not from the parameter.
                _todosOsContratoBancarioParametroCustodiaDeCheque.Incluir(new ContratoBancarioParametroCustodiaDeCheque
                {
                    ContratoId = contratroBancario.Codigo,
                    NomeDoArquivoDeRemessa = "CH{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.REM",
                    SequenciaDeRemessa = contratroBancario.ParametroCustodiaDeCheque?.SequenciaDeRemessa ?? 0
                , DiretorioParaRemessa = contratroBancario.DiretorioParaRemessa
                });
                // The stored parameter is read back, which gives the contract a parameter with its
                // stored key.
                contratroBancario.ParametroCustodiaDeCheque = _todosOsContratoBancarioParametroCustodiaDeCheque.ObterPor(contratroBancario.Codigo);
            }
            else
            {
                _todosOsContratoBancarioParametroCustodiaDeCheque.Atualizar(contratroBancario.ParametroCustodiaDeCheque);
            }
        }

        /// <summary>
        /// Each file's content is stored first because its generated key must be written into
        /// ArquivoId before the link row can be inserted.
        /// </summary>
        private void IncluirRemessaArquivo(List<CustodiaDeChequeRemessaArquivo> listaDeArquivos)
        {
            listaDeArquivos.ForEach(ra =>
            {
                var arquivoId = _todosOsDeArquivosCobranca.Incluir(ra.ArquivoCobranca);
                ra.ArquivoId = arquivoId;
                _todasAsCustodiaDeChequeRemessaArquivo.Incluir(ra);
            });
        }

        /// <summary>
        /// Builds a file record from the generated file: its content, extension and name, dated
        /// with the remittance date. When VAN API integration is on and the contract is set not to
        /// keep the file in the directory, the disk copy is deleted right after reading, before the
        /// transaction is committed, so the stored record becomes the only copy.
        /// </summary>
        private CustodiaDeChequeRemessaArquivo ObterRemessaArquivo(ContratoBancario contratoBancario, CustodiaDeChequeRemessa remessa, List<CustodiaDeCheque> cheques, string arquivoParaRemessa)
        {
            var remessaArquivos = new CustodiaDeChequeRemessaArquivo { RemessaId = remessa.Codigo };

            var conteudoDoAquivo = _servicoDeInfraArquivo.LerArquivo(arquivoParaRemessa);
            var extensao = _servicoDeInfraArquivo.ObterExtensaoDoArquivo(arquivoParaRemessa);
            var nomeDoArquivo = _servicoDeInfraArquivo.ObterNomeDoArquivo(arquivoParaRemessa);

            var arquivoRemessa = new ArquivoCobranca
            {
                Nome = nomeDoArquivo,
                Data = remessa.Data,
                Conteudo = conteudoDoAquivo,
                Tipo = extensao,
            };
            remessaArquivos.ArquivoCobranca = arquivoRemessa;
            if (contratoBancario.IntegracaoVanApi && contratoBancario.VanApiNaoSalvarArquivoRemessaDiretorio)
            {
                _servicoDeInfraArquivo.Remover(arquivoParaRemessa);
            }
            return remessaArquivos;
        }

        /// <summary>
        /// Tries file sequences from the start value to the end value, both included, expanding the
        /// contract's template each time. It returns the first name not yet processed for the
        /// contract, or an empty string when every name is taken or the range is empty.
        /// </summary>
        private string ObterNomeDoArquivo(ContratoBancario contratoBancario, int sequenciaRemessa, int arquivoSequenciaInicial, int arquivoSequenciaInicialFinal)
        {
            for (int sequenciaDoArquivo = arquivoSequenciaInicial; sequenciaDoArquivo <= arquivoSequenciaInicialFinal; sequenciaDoArquivo++)
            {
                var nomeDoArquivo = ObterNomeDoArquivo(contratoBancario.ParametroCustodiaDeCheque.NomeDoArquivoDeRemessa, sequenciaDoArquivo, sequenciaRemessa);
                if (!ExisteArquivoProcessado(nomeDoArquivo, contratoBancario.Codigo))
                return nomeDoArquivo;
            }

            return string.Empty;
        }

        private bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId)
        {
            return _todasAsCustodiaDeChequeRemessa.ExisteArquivoProcessado(nomeDoArquivo, contratoId);
        }

        /// <summary>
        /// Cancels only this remittance's custody cheques that are still open, then deletes the
        /// header and its cheque links in the same transaction.
        /// </summary>
        public void Remover(CustodiaDeChequeRemessa remessa)
        {
            var cheques = _servicoCustodiaCheque.ObterPor(remessa.Codigo, CustodiaDeChequeStatusEnum.EmAberto);

            using (var tran = _controleDeTransacao.Crie())
            {
                _servicoCustodiaCheque.CancelarCheque(cheques, "Atualização Status por ter sido removido da remessa!");
                _todasAsCustodiaDeChequeRemessa.Remover(remessa);
                _todasAsCustodiaDeChequeRemessaCheque.Remover(remessa.Codigo);
                tran.Complete();
            }
        }

        /// <summary>
        /// Finds the custody cheques through each link's CodigoCustodiaCheque and cancels them,
        /// then deletes the link rows by their own Codigo.
        /// </summary>
        public void RemoverRemessaCheques(List<CustodiaDeChequeRemessaCheque> remessaCheques)
        {
            var custodiaCheques = _servicoCustodiaCheque.ObterPor(remessaCheques.Select(c => c.CodigoCustodiaCheque).ToList());
            using (var tran = _controleDeTransacao.Crie())
            {
                _servicoCustodiaCheque.CancelarCheque(custodiaCheques, "Atualização Status por ter sido removido da remessa!");
                _todasAsCustodiaDeChequeRemessaCheque.Remover(remessaCheques.Select(c => c.Codigo).ToList());
                tran.Complete();
            }
        }

        /// <summary>
        /// Needs stored file links: the remittance is loaded with its lines and the method throws
        /// when there are none. For each link, the file content is read by ArquivoId and exported
        /// to the chosen directory.
        /// </summary>
        public void SalvarArquivo(CustodiaDeChequeRemessa remessaCheque, string diretorioSelecionado)
        {
            var remessa = ObterPor(remessaCheque.Codigo, true);

            if (remessa.Arquivos.IsEmpty())
                throw new Exception("Não foi encontrado arquivos de remessas no banco de dados para a remessa selecionada.");

            foreach (var arquivo in remessa.Arquivos)
            {
                arquivo.ArquivoCobranca = _todosOsDeArquivosCobranca.ObterPor(arquivo.ArquivoId);
                _servicoDeArquivoCobranca.Exportar(arquivo.ArquivoCobranca, diretorioSelecionado, true, false);
            }
        }

        public void PrencherDadosChequeComCodigoDeBarras(CustodiaDeChequeRemessaCheque custodiaDeChequeRemessaCheque, string codigoDeBarraCheque)
        {
            if (string.IsNullOrEmpty(codigoDeBarraCheque)) return;
            // A barcode shorter than 34 characters is still parsed when it contains '<'. Any
            // barcode that is not parsed leaves the cheque as it was. The fixed offsets below
            // assume at least 32 characters, so a shorter barcode is not parsed.
            if (codigoDeBarraCheque.Trim().Length < 34 && !codigoDeBarraCheque.Contains("<")) return;
            if (codigoDeBarraCheque.Length < 32) return;

            // Fixed positions: bank is 3 characters from index 1, agency 4 from index 4, cheque
            // number 6 from index 13, account 7 from index 25; the last read ends at index 31,
            // which the length check above covers.
            var numeroBanco = codigoDeBarraCheque.Substring(1, 3);
            var agencia = codigoDeBarraCheque.Substring(4, 4);
            var numeroCheque = codigoDeBarraCheque.Substring(13, 6);
            var conta = codigoDeBarraCheque.Substring(25, 7);
            // Data already on the cheque wins; the barcode only fills bank, agency and account
            // when they are null or empty.
            if (string.IsNullOrEmpty(custodiaDeChequeRemessaCheque.NumeroBanco))
                custodiaDeChequeRemessaCheque.NumeroBanco = numeroBanco;
            if (string.IsNullOrEmpty(custodiaDeChequeRemessaCheque.Agencia))
                custodiaDeChequeRemessaCheque.Agencia = agencia;
            if (string.IsNullOrEmpty(custodiaDeChequeRemessaCheque.Conta))
                custodiaDeChequeRemessaCheque.Conta = conta;
            // The number is replaced only when it is zero or negative, using the six characters
            // converted with To<int>.
            if (custodiaDeChequeRemessaCheque.NumeroCheque <= 0)
                custodiaDeChequeRemessaCheque.NumeroCheque = numeroCheque.To<int>();
        }
    }
}
