/*
 * Manages cheques held in bank custody. It turns open cheque deposits into custody records and
 * reads and saves those records through a repository. It also changes their status, cancels them,
 * reverses their accounting entry and builds collection documents for them. Most writes first
 * reload the stored records by code, change them, and write them back with an occurrence row
 * inside a transaction from IControleDeTransacao. Queries pass through ObterFiltros, which
 * configures the injected filter objects and hands the chosen ones to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Cheques;
using MeldeVel.Dominio.Sbo.DepositosCheque;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    /// <summary>
    /// Holds no state of its own besides its dependencies, except that the filter objects below are
    /// configured in place on each query, so one instance keeps their last settings between calls.
    /// </summary>
    public class ServicoCustodiaCheque : IServicoCustodiaCheque
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosAsCustodiaDeCheque _todosAsCustodiaDeCheque;
        private readonly ITodasAsCustodiaDeChequeOcorrencia _todasAsCustodiaDeChequeOcorrencia;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// These six filter instances are injected once and reused: ObterFiltros overwrites their
        /// properties for each query, and only the filters it selects for that query reach the
        /// repository.
        /// </summary>
        private readonly IFiltraCustodiaDeChequePorCodigoParceiro _filtraCustodiaDeChequePorCodigoParceiro;
        private readonly IFiltraCustodiaDeChequePorContratoId _filtraCustodiaDeChequePorContratoId;
        private readonly IFiltraCustodiaDeChequePorData _filtraCustodiaDeChequePorData;
        private readonly IFiltraCustodiaDeChequePorStatus _filtraCustodiaDeChequePorStatus;
        private readonly IFiltraCustodiaDeChequePorFilial _filtraCustodiaDeChequePorFilial;
        private readonly IFiltraCustodiaDeChequePorNumerosCheques _filtraCustodiaDeChequePorNumerosCheques;
        private readonly ITodosOsDepositoChequeSap _todosOsDepositoChequeSap;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsSboCheque _todosOsSboCheque;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private IServicoDeContratoBancario _servicoDeContratoBancario;

        /// <summary>
        /// Only stores the dependencies; nothing is loaded or checked until a method runs.
        /// </summary>
        public ServicoCustodiaCheque(IControleDeTransacao controleDeTransacao,
                                     ITodosAsCustodiaDeCheque todosAsCustodiaDeCheque,
                                     ITodasAsCustodiaDeChequeOcorrencia todasAsCustodiaDeChequeOcorrencia,
                                     IUsuarioConectado usuarioConectado,
                                     IFiltraCustodiaDeChequePorCodigoParceiro filtraCustodiaDeChequePorCodigoParceiro,
                                     IFiltraCustodiaDeChequePorContratoId filtraCustodiaDeChequePorContratoId,
                                     IFiltraCustodiaDeChequePorData filtraCustodiaDeChequePorData,
                                     IFiltraCustodiaDeChequePorStatus filtraCustodiaDeChequePorStatus, 
                                     IFiltraCustodiaDeChequePorFilial filtraCustodiaDeChequePorFilial,
                                     IFiltraCustodiaDeChequePorNumerosCheques filtraCustodiaDeChequePorNumerosCheques,
                                     ITodosOsDepositoChequeSap todosOsDepositoChequeSap,
                                     IServicoDeParceiro servicoDeParceiro,
                                     IServicoCobrancaLayout servicoCobrancaLayout,
                                     ITodosOsBancos todosOsBancos,
                                     ITodosOsSboCheque todosOsSboCheque,
                                     ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
                                     IServicoDeContratoBancario servicoDeContratoBancario)
        {
            _controleDeTransacao = controleDeTransacao;
            _todosAsCustodiaDeCheque = todosAsCustodiaDeCheque;
            _todasAsCustodiaDeChequeOcorrencia = todasAsCustodiaDeChequeOcorrencia;
            _usuarioConectado = usuarioConectado;
            _filtraCustodiaDeChequePorCodigoParceiro = filtraCustodiaDeChequePorCodigoParceiro;
            _filtraCustodiaDeChequePorContratoId = filtraCustodiaDeChequePorContratoId;
            _filtraCustodiaDeChequePorData = filtraCustodiaDeChequePorData;
            _filtraCustodiaDeChequePorStatus = filtraCustodiaDeChequePorStatus;
            _filtraCustodiaDeChequePorFilial = filtraCustodiaDeChequePorFilial;
            _filtraCustodiaDeChequePorNumerosCheques = filtraCustodiaDeChequePorNumerosCheques;
            _todosOsDepositoChequeSap = todosOsDepositoChequeSap;
            _servicoDeParceiro = servicoDeParceiro;
            _servicoCobrancaLayout = servicoCobrancaLayout;
            _todosOsBancos = todosOsBancos;
            _todosOsSboCheque = todosOsSboCheque;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _servicoDeContratoBancario = servicoDeContratoBancario;
        }

        /// <summary>
        /// Builds one occurrence row per given cheque, all with the same message, stamped with the
        /// connected user's name and the cheque's code, number, status id and remittance id. The
        /// message is trimmed and capped at 4000 characters; a null message stays null.
        /// DateTime.Now is read as each row is built, so rows from one call can differ by a few
        /// ticks. Callers in this class run it inside the same transaction as their record update.
        /// </summary>
        public void GerarOcorrencia(List<CustodiaDeCheque> custodiaDeCheques, string mensagem)
        {
            var custodiaDeChequeOcorrencia = custodiaDeCheques.Select(c => new CustodiaDeChequeOcorrencia
                                                                           {
                                                                               CustodiaDeChequeId = c.Codigo,
                                                                               DataProcesso = DateTime.Now,
                                                                               NumeroCheque = c.NumeroCheque,
                                                                               StatusId = c.StatusId,
                                                                               UsuarioProcesso = _usuarioConectado.UserName,
                                                                               RemessaId = c.RemessaId,
                                                                               Ocorrencia = mensagem?.Trim().MaxLength(4000)
                                                                           }).ToList();

            // Called even for an empty list, in which case an empty list reaches the repository.
            _todasAsCustodiaDeChequeOcorrencia.Incluir(custodiaDeChequeOcorrencia);
        }

        /// <summary>
        /// Lists open deposits that are not yet tracked in an active custody status, as new unsaved
        /// custody records with fields completed from their barcode.
        /// </summary>
        public List<CustodiaDeCheque> ObterEmAbertosPor(EmpresaLocal empresaLocal = null)
        {
            // A null empresaLocal passes a null database name through to the deposit repository.
            var depositos = _todosOsDepositoChequeSap.ObterTodosEmAberto(empresaLocal?.BancoDeDados);

            // Name of the user-defined field read as the cheque's barcode text.
            const string campoCodigoDeBarraCheque = "U_CodigoBarraCheque";

            // One call loads the cheque rows for all deposit codes, each with only the barcode
            // field.
            var sboCheques = _todosOsSboCheque.ObterComCampoDeUsuario(empresaLocal, depositos.Select(c => c.Codigo).ToList(), campoCodigoDeBarraCheque);

            // Deposits already in custody under any of these four statuses are excluded below; a
            // deposit whose only custody records are in another status, such as Cancelado, is
            // returned again.
            var custodiaDeChequeEmRemessa = ObterPor(new FiltroCustodiaDeCheque
                                                     {
                                                         StatusIds = new List<int> { CustodiaDeChequeStatusEnum.EmRemessa.To<int>(), CustodiaDeChequeStatusEnum.EmAberto.To<int>(), CustodiaDeChequeStatusEnum.Recebido.To<int>(), CustodiaDeChequeStatusEnum.Custodiado.To<int>() }
                                                     });

            // Compared against the deposit Codigo, so custody records match by CodigoCheque, not
            // by their own Codigo. The sequence is not materialized, so it is enumerated again for
            // each deposit checked.
            var custodiaDeChequeEmRemessaIds = custodiaDeChequeEmRemessa.Select(c => c.CodigoCheque);

            // CodigoDeBarra is the field value as text, or an empty string when the field is
            // absent or its value is null.
            var cheques = depositos.Where(c => !custodiaDeChequeEmRemessaIds.Contains(c.Codigo))
                                   .Select(c => new CustodiaDeCheque
                                                {
                                                    Agencia = c.Agencia,
                                                    CodigoCheque = c.Codigo,
                                                    CodigoParceiro = c.CodigoParceiro,
                                                    Conta = c.Conta,
                                                    ContaContabil = c.ContaContabil,
                                                    CotasAReceberId = c.CotasAReceberId,
                                                    DataCheque = c.Data,
                                                    DataRecibo = c.DataRecido,
                                                    EhPreDatado = c.EhPreDatado,
                                                    NomeParceiro = c.NomeParceiro,
                                                    Moeda = c.Moeda,
                                                    Detalhes = c.Detalhes,
                                                    ValorCheque = c.ValorCheque,
                                                    PaisBanco = c.PaisBanco,
                                                    NumeroBanco = c.NumeroBanco,
                                                    NumeroCheque = c.NumeroCheque,
                                                    FilialId = c.FilialId,
                                                    CodigoDeBarra = sboCheques.FirstOrDefault(sboCheque => sboCheque.Codigo == c.Codigo)
                                                                              .CamposDeUsuario
                                                                              .FirstOrDefault(a => a.Key == campoCodigoDeBarraCheque).Value?.ToString()??string.Empty
                                                }).ToList();

            // Fills bank, agency, account and cheque number from the barcode only where the
            // deposit left them unset.
            cheques.ForEach(PrencherDadosChequeComCodigoDeBara);

            return cheques;
        }

        /// <summary>
        /// Reads fixed positions of the barcode text: index 1 to 3 bank, 4 to 7 agency, 13 to 18
        /// cheque number, 25 to 31 account. Only empty text fields, or a cheque number at or below
        /// zero, are overwritten. Example: a 34-character barcode on a cheque with NumeroBanco
        /// empty and NumeroCheque 0 gets NumeroBanco from characters 1 to 3 and NumeroCheque from
        /// the six characters at 13, converted with To&lt;int&gt;.
        /// </summary>
        public void PrencherDadosChequeComCodigoDeBara(CustodiaDeCheque cheque)
        {
            var codigoDeBarra = cheque.CodigoDeBarra;

            if (string.IsNullOrEmpty(codigoDeBarra)) return;

            // Only a barcode of at least 34 trimmed characters, or one with a '<', goes on to the
            // fixed-position read below. A value with fewer than 32 characters is skipped, since
            // the fields below need that many.
            if (codigoDeBarra.Trim().Length < 34 && !codigoDeBarra.Contains("<")) return;
            if (codigoDeBarra.Length < 32) return;

            // Positions are taken on the untrimmed string, so leading spaces shift every field.
            var numeroBanco = codigoDeBarra.Substring(1, 3);
            var agencia = codigoDeBarra.Substring(4, 4);
            var numeroCheque = codigoDeBarra.Substring(13, 6);
            var conta = codigoDeBarra.Substring(25, 7);

            if (string.IsNullOrEmpty(cheque.NumeroBanco)) cheque.NumeroBanco = numeroBanco;
            if (string.IsNullOrEmpty(cheque.Agencia)) cheque.Agencia = agencia;
            if (string.IsNullOrEmpty(cheque.Conta)) cheque.Conta = conta;
            // A cheque number already above zero is kept even when the barcode holds a different
            // one.
            if (cheque.NumeroCheque <= 0) cheque.NumeroCheque = numeroCheque.To<int>();
        }

        /// <summary>
        /// Returns the occurrence history of one custody record straight from the occurrence
        /// repository.
        /// </summary>
        public List<CustodiaDeChequeOcorrencia> ObterOcorrenciaPor(int custodiaDeChequeId)
        {
            return _todasAsCustodiaDeChequeOcorrencia.ObterPor(custodiaDeChequeId);
        }

        /// <summary>
        /// An empty filter yields no filter objects, and the repository then receives an empty
        /// array.
        /// </summary>
        public List<CustodiaDeCheque> ObterPor(FiltroCustodiaDeCheque filtroCustodiaDeCheque)
        {
            var filtro = ObterFiltros(filtroCustodiaDeCheque);

            return _todosAsCustodiaDeCheque.ObterPor(filtro.ToArray());
        }

        /// <summary>
        /// Adds a filter object only for criteria that are set: ids above zero, a non-empty partner
        /// code, at least one date bound, and non-empty status and cheque-number lists. Example:
        /// ContratoId 7, no dates and empty lists yield a single contract filter carrying
        /// ContratoId 7. Filters not added keep whatever an earlier call wrote, but they are not
        /// passed on.
        /// </summary>
        private List<IFiltraCustodiaDeCheque> ObterFiltros(FiltroCustodiaDeCheque filtroCustodiaDeCheque)
        {
            var filtroCustodiaDeChequeArray = new List<IFiltraCustodiaDeCheque>();

            if (filtroCustodiaDeCheque.ContratoId > 0)
            {
                _filtraCustodiaDeChequePorContratoId.ContratoId = filtroCustodiaDeCheque.ContratoId;

                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorContratoId);
            }

            if (!string.IsNullOrEmpty(filtroCustodiaDeCheque.CodigoParceiro))
            {
                _filtraCustodiaDeChequePorCodigoParceiro.CodigoParceiro = filtroCustodiaDeCheque.CodigoParceiro;

                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorCodigoParceiro);
            }

            if (filtroCustodiaDeCheque.DataChequeDe != null || filtroCustodiaDeCheque.DataChequeAte != null)
            {
                // Both date bounds are set on every call, so a bound that is not given is cleared
                // rather than kept from an earlier call.
                _filtraCustodiaDeChequePorData.DataDeInicio = filtroCustodiaDeCheque.DataChequeDe;
                _filtraCustodiaDeChequePorData.DataDeTermino = filtroCustodiaDeCheque.DataChequeAte;
                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorData);
            }

            // StatusIds and NumerosCheques are read with Any() directly, so the filter must carry
            // non-null lists.
            if (filtroCustodiaDeCheque.StatusIds.Any())
            {
                _filtraCustodiaDeChequePorStatus.StatusIds = filtroCustodiaDeCheque.StatusIds;

                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorStatus);
            }

            if (filtroCustodiaDeCheque.FilialId > 0)
            {
                _filtraCustodiaDeChequePorFilial.FilialId = filtroCustodiaDeCheque.FilialId;

                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorFilial);
            }
            
            if (filtroCustodiaDeCheque.NumerosCheques.Any())
            {
                _filtraCustodiaDeChequePorNumerosCheques.NumerosDoCheques = filtroCustodiaDeCheque.NumerosCheques;

                filtroCustodiaDeChequeArray.Add(_filtraCustodiaDeChequePorNumerosCheques);
            }
            
            return filtroCustodiaDeChequeArray;
        }

        /// <summary>
        /// Upserts by Codigo. One repository read finds which given records are already stored;
        /// those are updated with the caller's values, and the rest are inserted. Insert runs
        /// before update, each as its own repository call, and no transaction is opened here.
        /// </summary>
        public void Salvar(List<CustodiaDeCheque> custodiaDeCheques)
        {
            var custodiaChequeBanco = _todosAsCustodiaDeCheque.ObterPor(custodiaDeCheques.Select(c => c.Codigo).ToList());

            AdicinarCustodiaDeCheque(custodiaDeCheques, custodiaChequeBanco);
            AtualizarCustodiaDeCheque(custodiaDeCheques, custodiaChequeBanco);
        }

        /// <summary>
        /// Inserts only the given records whose Codigo is not among the stored ones; the repository
        /// is not called when none remain.
        /// </summary>
        private void AdicinarCustodiaDeCheque(List<CustodiaDeCheque> custodiaDeCheques, List<CustodiaDeCheque> custodiaChequeBanco)
        {
            var custodiaChequeBancoIds = custodiaChequeBanco.Select(c => c.Codigo);
            var custodiaDeChequeParaAdicionar = custodiaDeCheques.Where(c => !custodiaChequeBancoIds.Contains(c.Codigo)).ToList();

            if (!custodiaDeChequeParaAdicionar.Any()) return;

            _todosAsCustodiaDeCheque.Incluir(custodiaDeChequeParaAdicionar);
        }

        /// <summary>
        /// Counterpart of the insert step: updates only the given records whose Codigo is already
        /// stored.
        /// </summary>
        private void AtualizarCustodiaDeCheque(List<CustodiaDeCheque> custodiaDeCheques, List<CustodiaDeCheque> custodiaChequeBanco)
        {
            var custodiaChequeBancoIds = custodiaChequeBanco.Select(c => c.Codigo);
            var custodiaDeChequeParaAtualizar = custodiaDeCheques.Where(c => custodiaChequeBancoIds.Contains(c.Codigo)).ToList();

            if (!custodiaDeChequeParaAtualizar.Any()) return;

            _todosAsCustodiaDeCheque.Atualizar(custodiaDeChequeParaAtualizar);
        }

        /// <summary>
        /// Método para atualizar custodiaDeCheque para status Custodiado/Devolvido(Estornado)/Cobrado.
        /// </summary>
        public void AtualizarStatusCheques(List<CustodiaDeCheque> custodiaDeCheques, CustodiaDeChequeStatusEnum statusEnum, bool gerarHistorico = true, string mensagemHistorico = "Atualização manual do Status do Cheque", bool ehAtualizacaoManual = true)
        {
            // Cancelado and Compensado records are never changed here; a manual update also
            // refuses EmRemessa, so only automatic callers such as the reversal can change a
            // record in remittance.
            var statusNaoPermitido = new List<CustodiaDeChequeStatusEnum>
                                     {
                                         CustodiaDeChequeStatusEnum.Cancelado,
                                         CustodiaDeChequeStatusEnum.Compensado
                                     };
            if (ehAtualizacaoManual)
                statusNaoPermitido.Add(CustodiaDeChequeStatusEnum.EmRemessa);
            
            // Works on the stored records reloaded by code, not on the caller's objects, so only
            // the status change is written and other edits in the given list are not. Codes with
            // no stored record drop out.
            var custodiaChequeBanco = _todosAsCustodiaDeCheque.ObterPor(custodiaDeCheques.Select(x => x.Codigo).ToList());

            var chequesSemPermissao = custodiaChequeBanco.Where(c => statusNaoPermitido.Contains(c.Status)).ToList();
            var custodiaChequeParaAtualizar = custodiaChequeBanco.Where(c => !statusNaoPermitido.Contains(c.Status)).ToList();

            // Example: three codes stored as Custodiado, Cancelado and EmAberto, with statusEnum
            // Devolvido: the first and third become Devolvido, and the second is kept and reported
            // in the exception below.
            custodiaChequeParaAtualizar.ForEach(c => {
                                                    c.Status = statusEnum;
                                                });

            // The caller's list is refilled in place from the reloaded records after the change,
            // refused ones included with their old status.
            custodiaDeCheques.Clear();
            custodiaDeCheques.AddRange(custodiaChequeBanco.Copy2());

            // The occurrences and the update commit together; the status is already set when the
            // occurrence rows are built.
            using (var controle = _controleDeTransacao.Crie())
            {
                if (gerarHistorico)
                    GerarOcorrencia(custodiaChequeParaAtualizar, mensagemHistorico);

                _todosAsCustodiaDeCheque.Atualizar(custodiaChequeParaAtualizar);
                controle.Complete();
            }

            // Thrown only after the commit, so permitted records stay updated even though the
            // caller gets this exception. The message lists the refused codes and every status in
            // the refused list.
            if(chequesSemPermissao.Any())
                throw new Exception($"Não e possivel alterar o status para o(s) cheque(s) [{string.Join(", ", chequesSemPermissao.Select(c=>c.Codigo))}], com status [{string.Join("/", statusNaoPermitido.Select(c=>c.GetDescription()))}]");
        }

        public List<CustodiaDeCheque> ObterPor(List<int> codigos)
        {
            return _todosAsCustodiaDeCheque.ObterPor(codigos);
        }

        /// <summary>
        /// Returns the records of one remittance in one status, straight from the repository.
        /// </summary>
        public List<CustodiaDeCheque> ObterPor(int remessaId, CustodiaDeChequeStatusEnum statusEnum)
        {
            return _todosAsCustodiaDeCheque.ObterTodosPor(remessaId, statusEnum);
        }

        /// <summary>
        /// Builds one collection document per cheque, in list order. The remittance id becomes the
        /// document number and the custody Codigo the control number. Assignor data comes from the
        /// contract and the given account; payer data comes from the partner and from the cheque's
        /// own bank details. Partners for all cheques are loaded in one call before the loop.
        /// </summary>
        public List<DocumentoCobranca> ObterDocumentosDeCobranca(ContratoBancario contrato, IContaCorrenteCobranca contaCorrente, List<CustodiaDeCheque> custodiaDeCheques, EmpresaLocal empresaLocal = null, bool ehRemessa = true)
        {
            var documentoDeCobrancas = new List<DocumentoCobranca>();

            var parceirosCodigos = custodiaDeCheques.Select(c => c.CodigoParceiro).ToList();
            // Partner codes are passed as they are, repeats included.
            var parceiros = ObterParceiroComDadosFicais(parceirosCodigos);
                                             
            foreach (var cheque in custodiaDeCheques)
            {
                var documentoCobranca = new DocumentoCobranca
                                        {
                                            NumeroDocumento = cheque.RemessaId.ToString(),
                                            NumeroControle = cheque.Codigo.ToString(),
                                            NumeroDoCheque = cheque.NumeroCheque.ToString(),
                                            ValorDocumento = cheque.ValorCheque,
                                            DataDocumento = cheque.DataCheque,
                                            ChequeCodigoDeBarra = cheque.CodigoDeBarra,
                                            CodigoConvenio = contrato.Convenio,
                                            Cedente = contaCorrente.Cedente,
                                            ContaCedente = contaCorrente.ContaCedente.NumeroDaConta,
                                            AgenciaCedente = contaCorrente.ContaCedente.NumeroDaAgencia,
                                            NumeroBanco = contaCorrente.ContaCedente.CodigoDoBanco,
                                        };

                // The partner is matched by code and read without a null check, so each cheque's
                // partner is expected among those loaded.
                PreencherDadosSacado(contrato, documentoCobranca, ehRemessa, parceiros.FirstOrDefault(c => c.Codigo == cheque.CodigoParceiro));
                PreencherDadosContaCorrenteSacado(documentoCobranca, cheque);

                documentoDeCobrancas.Add(documentoCobranca);
            }

            return documentoDeCobrancas;
        }

        /// <summary>
        /// Builds the payer entity from the partner's tax data and default payment address.
        /// </summary>
        private void PreencherDadosSacado(ContratoBancario contrato, DocumentoCobranca documentoDeCobranca, bool ehRemessa, Parceiro parceiro)
        {
            var dadosFiscaisDoParceiro = parceiro.DadosFiscais;
            var endereco = parceiro.EnderecoPadraoPagamento;

            var entidadeBancaria = ObterEntidadeParaParceiro(contrato, ehRemessa, parceiro, dadosFiscaisDoParceiro, endereco);
            documentoDeCobranca.Sacado = entidadeBancaria;
        }
        
        /// <summary>
        /// CNPJ is used when it has non-blank text; otherwise CPF is used with type Cpf, and when
        /// there is no tax data at all CnpjCpf is null with type Cpf. Example: Cnpj "  " with a CPF
        /// set gives the cleaned CPF and type Cpf.
        /// </summary>
        private static EntidadeBancaria ObterEntidadeParaParceiro(ContratoBancario contrato,
                                                                  bool ehRemessa,
                                                                  Parceiro parceiro,
                                                                  DadosFiscaisDoParceiro dadosFiscaisDoParceiro,
                                                                  EnderecoDoParceiro endereco)
        {
            var entidadeBanc = new EntidadeBancaria
                               {
                                   CnpjCpf = string.IsNullOrWhiteSpace(dadosFiscaisDoParceiro?.Cnpj?.Trim()) ? dadosFiscaisDoParceiro?.Cpf?.LimparCpf() : dadosFiscaisDoParceiro?.Cnpj?.LimparCnpj(),
                                   TipoDeInscricao = string.IsNullOrWhiteSpace(dadosFiscaisDoParceiro?.Cnpj?.Trim()) ? EnumTipoDeInscricaoGenerico.Cpf : EnumTipoDeInscricaoGenerico.Cnpj
                               };

            // EhEstrangeiro keeps its default when the partner has no tax data.
            if (dadosFiscaisDoParceiro != null)
            {
                entidadeBanc.EhEstrangeiro = dadosFiscaisDoParceiro.EhEstrangeiro;
            }

            // For a remittance the full company name is sent, or a single space when it is null;
            // otherwise it is capped at 49 characters and stays null when absent.
            entidadeBanc.Nome = ehRemessa ? parceiro.RazaoSocial?? " " : parceiro.RazaoSocial?.MaxLength(49);
            // Address text has its accents removed and becomes empty when missing; city and state
            // are copied as stored, and the CEP loses dashes and dots but stays null without an
            // address.
            entidadeBanc.TipoDeEndereco = endereco?.TipoDeLogradouro?.NoAccents() ?? "";
            entidadeBanc.Endereco = endereco?.Logradouro?.NoAccents() ?? "";
            entidadeBanc.NumeroDoEndereco = endereco?.Numero?.NoAccents() ?? "";
            entidadeBanc.ComplementoDoEndereco = endereco?.Complemento?.NoAccents() ?? "";
            entidadeBanc.BairroDoFavorecido = endereco?.Bairro?.NoAccents() ?? "";
            entidadeBanc.Cidade = endereco?.Municipio?.Nome ?? "";
            entidadeBanc.Uf = endereco?.Estado ?? "";
            entidadeBanc.Cep = endereco?.Cep?.RemoveCharacter("-.");

            // The helper always returns a tuple of two non-null strings, empty when nothing
            // applies.
            var telefones = ObterTelefonesDoParceiro(contrato, parceiro);

            entidadeBanc.Telefone = telefones?.Item1;
            entidadeBanc.Telefone2 = telefones?.Item2;

            return entidadeBanc;
        }

        /// <summary>
        /// Maps the contract's phone setting to two strings. AmbosCamposDddMaisTelefone copies each
        /// phone as stored. The two concatenation settings trim both phones and join them into the
        /// first string, leaving the second empty. Any other setting leaves both empty. Example:
        /// Telefone1 " 11 " and Telefone2 "12345678" under Telefone1MaisTelefone2 give "1112345678"
        /// and "". A null phone adds nothing to the join.
        /// </summary>
        private static Tuple<string, string> ObterTelefonesDoParceiro(ContratoBancario contrato, Parceiro parceiro)
        {
            var telefone = string.Empty;
            var telefone2 = string.Empty;

            switch (contrato.ConfigTelefoneNoParceiroEnum)
            {
                case ConfiguracaoDeTelefoneNoParceiroEnum.AmbosCamposDddMaisTelefone:
                    telefone = parceiro.Telefone1?? "";
                    telefone2 = parceiro.Telefone2 ?? "";
                    break;

                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone1MaisTelefone2:
                    telefone = parceiro.Telefone1?.Trim() + parceiro.Telefone2?.Trim();
                    break;

                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone2MaisTelefone1:
                    telefone = parceiro.Telefone2?.Trim() + parceiro.Telefone1?.Trim();
                    break;
            }

            return new Tuple<string, string>(telefone, telefone2);
        }
        
        /// <summary>
        /// Splits agency and account on '-' into number and check digit: "1234-5" gives "1234" and
        /// "5", "1234" gives an empty digit, and null gives both empty. In "12-3-4" the part after
        /// the second dash is dropped. The bank code is copied unchanged.
        /// </summary>
        private void PreencherDadosContaCorrenteSacado(DocumentoCobranca documentoDeCobranca, CustodiaDeCheque cheque)
        {
            documentoDeCobranca.ContaCorrenteSacado.CodigoDoBanco = cheque.NumeroBanco;

            var agenciaDigito = cheque.Agencia?.Split('-');
            documentoDeCobranca.ContaCorrenteSacado.NumeroDaAgencia = agenciaDigito?.Length > 0 ? agenciaDigito[0] : string.Empty;
            documentoDeCobranca.ContaCorrenteSacado.DigitoVerificadorDaAgencia = agenciaDigito?.Length > 1 ? agenciaDigito[1] : string.Empty;

            var contaDigito = cheque.Conta?.Split('-');
            documentoDeCobranca.ContaCorrenteSacado.NumeroDaConta = contaDigito?.Length > 0 ? contaDigito[0] : string.Empty;
            documentoDeCobranca.ContaCorrenteSacado.DigitoVerificadorDaConta =  contaDigito?.Length > 1 ? contaDigito[1] : string.Empty;
        }

        /// <summary>
        /// Loads partners with addresses and tax data, asking for the Entrega address type.
        /// </summary>
        private List<Parceiro> ObterParceiroComDadosFicais(List<string> parceirosCodigos)
        {
            return _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(TipoDeEnderecoEnum.Entrega, parceirosCodigos);
        }

        /// <summary>
        /// Sets every stored record among the given codes to Cancelado with no status check, unlike
        /// AtualizarStatusCheques. It then records the reason as an occurrence and saves both in
        /// one transaction. The caller's list is refilled from the reloaded records, and codes with
        /// no stored record drop out.
        /// </summary>
        public void CancelarCheque(List<CustodiaDeCheque> custodiaDeCheques, string motivo)
        {
            var custodiaChequeBanco = _todosAsCustodiaDeCheque.ObterPor(custodiaDeCheques.Select(x => x.Codigo).ToList());

            custodiaChequeBanco.ForEach(c => c.Status = CustodiaDeChequeStatusEnum.Cancelado);

            custodiaDeCheques.Clear();
            custodiaDeCheques.AddRange(custodiaChequeBanco.Copy2());

            using (var controle = _controleDeTransacao.Crie())
            {
                GerarOcorrencia(custodiaChequeBanco, motivo);
                _todosAsCustodiaDeCheque.Atualizar(custodiaChequeBanco);
                controle.Complete();
            }
        }

        /// <summary>
        /// Collects the bank codes of the three layouts with the ids listed below and returns the
        /// matching banks. GroupBy removes repeats inside each layout only, so a bank shared by two
        /// layouts is passed twice to ObterPor.
        /// </summary>
        public List<Banco> ObterBancosLayoutCheque()
        {
            var numeroBancoLayout = new List<string>();
            var layouts = _servicoCobrancaLayout.ObterTodosPor(new List<int>{14,
                                                                                  12,
                                                                                  13});
            foreach (var layout in layouts)
            {
                numeroBancoLayout.AddRange(layout.CodigosDeBanco.GroupBy(numeroBanco => numeroBanco).Select(numeroBanco=>numeroBanco.Key));
            }
            
            // Only banks the repository finds for those codes are returned.
            return _todosOsBancos.ObterPor(numeroBancoLayout).ToList();
        }

        public CustodiaDeCheque ObterPor(int codigo)
        {
            return _todosAsCustodiaDeCheque.ObterPor(codigo);
        }

        /// <summary>
        /// Passes the return-processing fields of one record to the repository; the reversal calls
        /// it after setting LancamentoEstrono.
        /// </summary>
        public void AtualizarCamposRetornoCustodiaCheque(CustodiaDeCheque custodiaDeCheques)
        {
            _todosAsCustodiaDeCheque.AtualizarCamposRetornoCustodiaCheque(custodiaDeCheques);
        }

        /// <summary>
        /// Reverses the custody entry of returned cheques. Only stored records in Devolvido with a
        /// custody entry id above zero qualify, and the call throws when none do. Each qualifying
        /// cheque runs in its own transaction, so one failure does not stop the rest. The result
        /// holds only the cheques that failed, each with its exception message in LogErro; an empty
        /// list means every qualifying cheque was reversed.
        /// </summary>
        public List<CustodiaDeCheque> EstornarChequeCustodiado(List<CustodiaDeCheque> custodiaDeCheques, string processo = "Manual", DateTime? dataLancamento = null)
        {
            var custodiaChequesConfirmados = _todosAsCustodiaDeCheque.ObterPor(custodiaDeCheques.Select(c => c.Codigo).ToList())
                                                                     .Where(c => c.Status == CustodiaDeChequeStatusEnum.Devolvido
                                                                              && c.LancamentoCustodiaId > 0)
                                                                     .ToList();

            if (!custodiaChequesConfirmados.Any()) 
                throw new Exception($"Nenhum cheque com status [{CustodiaDeChequeStatusEnum.Devolvido.GetDescription()}] para estorno");

            var chequesNaoAjustados = new List<CustodiaDeCheque>();
            // Contracts for all qualifying cheques are loaded once, with their lines, before the
            // loop.
            var contratosBancario = _servicoDeContratoBancario.ObterPor(new FiltroContratoBancario
                                                                         {
                                                                             Codigos = custodiaChequesConfirmados.Select(c => c.ContratoId).ToList(),
                                                                             ComLinhas = true,
                                                                         });
            
            foreach (var cheque in custodiaChequesConfirmados)
            {
                try
                {
                    // Built before the transaction opens; a missing contract throws here and the
                    // cheque goes to the failure list.
                    var lancamentoEstorno = ObterLancamentoEstorno(cheque, contratosBancario, dataLancamento);

                    using var controle = _controleDeTransacao.Crie();

                    // The code returned for the new entry is kept on the cheque as its reversal
                    // entry.
                    var codigoLancamentoEstorno = _todosOsLancamentoContabilDoSap.Incluir(lancamentoEstorno);

                    cheque.LancamentoEstrono = codigoLancamentoEstorno;

                    // Non-manual and without history, so a Devolvido record is reloaded and set to
                    // Cancelado. This call opens its own transaction from the same control while
                    // this one is open.
                    AtualizarStatusCheques(new List<CustodiaDeCheque> { cheque }, CustodiaDeChequeStatusEnum.Cancelado, false, ehAtualizacaoManual: false);
                    
                    _todosAsCustodiaDeCheque.AtualizarCamposRetornoCustodiaCheque(cheque);

                    // The occurrence text names the process, the cheque code and the custody entry
                    // being cancelled.
                    GerarOcorrencia(new List<CustodiaDeCheque> { cheque }, $"Processo [{processo}], estorno do cheque [{cheque.Codigo}] cancelamento do LCM [{cheque.LancamentoCustodiaId}]");

                    // Reached only when every step succeeded; an exception leaves the using scope
                    // without completing it.
                    controle.Complete();
                }
                catch (Exception ex)
                {
                    // LogErro is set on the copy that goes into the failure list, not on the
                    // loaded record.
                    var chequeNaoAjustado = cheque.Copy();
                    chequeNaoAjustado.LogErro = ex.Message;
                    chequesNaoAjustados.Add(chequeNaoAjustado);
                }
            }

            return chequesNaoAjustados;
        }

        /// <summary>
        /// Builds the two-line reversal entry. The cheque's ledger account is debited and the
        /// contract's custody account is credited by the cheque value, so debits equal credits. All
        /// dates are dataLancamento or, when it is null, today. Example: a 150.00 cheque gives a
        /// 150.00 debit on its ContaContabil and a 150.00 credit on ContaContabilCustodia, with the
        /// cheque number as Referencia2 on the credit line only.
        /// </summary>
        private LancamentoContabil ObterLancamentoEstorno(CustodiaDeCheque chequeParaEstorno, List<ContratoBancario> contratosBancario, DateTime? dataLancamento)
        {
            var data = dataLancamento ?? DateTime.Today;

            var contratoBancario = contratosBancario.FirstOrDefault(c => c.Codigo == chequeParaEstorno.ContratoId);

            // Throws when the cheque's contract is not among those loaded; the message shows the
            // contract id.
            if (contratoBancario == null)
                throw new Exception($"Contrato Bancário não encontrado para o cheque {chequeParaEstorno.ContratoId}");
            
            var historico = $"Estorno do cheque[{chequeParaEstorno.NumeroCheque}]";
            
            var lancamentoContabil = new LancamentoContabil
                                     {
                                         DataVencimento = data,
                                         DataLancamento = data,
                                         DataReferencia = data,
                                         Historico = historico
                                     };

            var lancamentoContabilLinha = new LancamentoContabilLinha
                                          {
                                              DataVencimento = data,
                                              DataLancamento = data,
                                              DataReferencia = data,
                                              Historico = historico,
                                              ValorDebito = chequeParaEstorno.ValorCheque,
                                              FilialId = chequeParaEstorno.FilialId,
                                              ContaContabil = chequeParaEstorno.ContaContabil
                                          };

            lancamentoContabil.Linhas.Add(lancamentoContabilLinha);
            
            var lancamentoContabilLinhaCredito = new LancamentoContabilLinha
                                                 {
                                                     ContaContabil = contratoBancario.ParametroCustodiaDeCheque.ContaContabilCustodia,
                                                     DataVencimento = data,
                                                     DataLancamento = data,
                                                     DataReferencia = data,
                                                     Historico = historico,
                                                     ValorCredito = chequeParaEstorno.ValorCheque,
                                                     FilialId = chequeParaEstorno.FilialId,
                                                     Referencia2 = chequeParaEstorno.NumeroCheque.ToString()
                                                 };

            lancamentoContabil.Linhas.Add(lancamentoContabilLinhaCredito);

            return lancamentoContabil;
        }
    }
}
