/*
 * Approves and rejects payment documents of three kinds: transfers to clients, transfers between
 * accounts, and payment forecasts (boletos). Each approval method follows the same path. It checks
 * that the approver has a non-Ordem line in the approval configuration, loads the matching
 * documents by id, records a signature and occurrences for each, raises the document's signature
 * count, and sets the situation to Gerado once the count reaches QuantidadeAssinaturaPrevisao. All
 * changes are then written inside one transaction. ReprovarDocumentos splits a mixed list by
 * origin or number marker and sends each group to its rejection routine.
 */
using System;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        /// <summary>
        /// Approves client transfers for one user. An empty list returns at once, and nothing is
        /// read or written.
        /// </summary>
        private void AprovarTransferenciaParaCliente(List<DocumentoAprovacaoPagamento> transferenciaParaCliente, string usuarioAprovador, AdministracaoAprovacao adminAprovacao)
        {
            if (!transferenciaParaCliente.Any())
                return;

            // A null configuration or a null Linhas list gives a null line here, so it fails the
            // permission check below in the same way as an unlisted user.
            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == Contratos.TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [{usuarioAprovador}] não tem permissão para realizar aprovação para transferência!");
            }

            // The filter holds the CodigoChave ids of the requested documents plus -1 in its
            // situation list. Requested ids that the service does not return are skipped without
            // error.
            var filtroTransCliente = new FiltroTransferenciaParaCliente();
            filtroTransCliente.ListaDeIds = new List<Int32>((transferenciaParaCliente.Select(x => x.CodigoChave)).ToList());
            filtroTransCliente.ListaDeSituacao.Add(-1);

            // The method throws only when no transfer at all comes back, and it does so before any
            // signature or occurrence is built.
            var transferenciasParaCliente = _servicoDeTransferenciaParaCliente.ObterPor(filtroTransCliente);
            if (!transferenciasParaCliente.Any())
                throw new Exception($"Erro: Somente transferência para clientes aguardando aprovação podem ser Aprovadas!");

            var listaAssinaturasTransferencia = new List<AssinaturasAprovacao>();
            var listaOcorrencias = new List<OcorrenciasDoPagamento>();

            transferenciasParaCliente.ForEach(transferencia =>
            {
                // One timestamp is used for both the hash input and DataAssinatura. The stored
                // date therefore matches the string that was hashed, formatted to whole seconds as
                // ddMMyyyyHHmmss.
                var dateAssinatura = DateTime.Now;
                var assinaturaHash = $"{transferencia.NrTransferencia}{admAprovacaoLinha.Usuario}{dateAssinatura:ddMMyyyyHHmmss}".ObterCodigoHashMd5();

                // The signature is queued here, before the repeat check and whether or not the
                // count is raised below.
                listaAssinaturasTransferencia.Add(new AssinaturasAprovacao
                {
                    CodigoDocumento = transferencia.NrTransferencia,
                    DataAssinatura = dateAssinatura,
                    NomeUsuario = admAprovacaoLinha.Usuario,
                    Assinatura = assinaturaHash
                });

                // Looks up signatures this user already holds for the document. The result is
                // filtered again by NomeUsuario, so only rows naming this user count as an earlier
                // approval.
                var listaAssinaturas = _todasAsAssinaturasAprovacao.ObterPor(new List<string>() { transferencia.NrTransferencia }, admAprovacaoLinha.Usuario);
                var listAssinaturaUsuario = listaAssinaturas.Where(x => x.NomeUsuario == admAprovacaoLinha.Usuario).ToList();

                // The repeat check applies only while the document still needs signatures. A
                // document already at the required count is not stopped here, and any exception
                // rejects the whole batch before the transaction is opened.
                if (transferencia.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao && listAssinaturaUsuario.Any())
                {
                    throw new Exception($"Erro: Usuáro [{usuarioAprovador}] já aprovou o documento [{transferencia.NrTransferencia}] e não pode assinar de novo");
                }

                // Example with QuantidadeAssinaturaPrevisao = 2: the first approver moves the
                // count from 0 to 1 and gets one occurrence. A second, different user moves it
                // from 1 to 2, and the equality test below then also fires.
                if (transferencia.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    transferencia.QuantidadeAssinaturas += 1;
                    listaOcorrencias.Add(new OcorrenciasDoPagamento
                    {
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        ChaveTransferenciaCliente = transferencia.Id,
                        DataProcesso = DateTime.Now,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        Ocorrencia = $"Aprovação Realizada pelo Usuário [{admAprovacaoLinha.Usuario}]"
                    });
                }

                // This test is separate from the increment branch, so it also holds for a document
                // that was already at the required count. That document gets Gerado again and
                // another "Aprovação Transferência para Cliente" occurrence.
                if (transferencia.QuantidadeAssinaturas == adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    transferencia.SituacaoEnum = BoletoSituacao.Gerado;
                    listaOcorrencias.Add(new OcorrenciasDoPagamento()
                    {
                        ChaveTransferenciaCliente = transferencia.Id,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        DataProcesso = DateTime.Now,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        Ocorrencia = $"Aprovação Transferência para Cliente"
                    });
                }
            });          

            // Updates to the transfers, the signatures and the occurrences are written together.
            // Complete is reached only after all three calls return, so an exception leaves the
            // scope without completing it.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsTransferenciaParaCliente.Atualizar(transferenciasParaCliente);
                _todasAsAssinaturasAprovacao.Incluir(listaAssinaturasTransferencia);
                _todasOcorrenciasDoPagamento.Incluir(listaOcorrencias);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Same steps as AprovarTransferenciaParaCliente but for transfers between accounts. The
        /// only differences are that occurrences are linked through ChaveTransferencia instead of
        /// ChaveTransferenciaCliente, and the writes go to _todasTransferenciaEntreConta.
        /// </summary>
        private void AprovarTransferenciaEntreContas(List<DocumentoAprovacaoPagamento> transferenciaEntreContas, string usuarioAprovador, AdministracaoAprovacao adminAprovacao)
        {
            if (!transferenciaEntreContas.Any())
                return;

            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == Contratos.TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [{usuarioAprovador}] não tem permissão para realizar aprovação para transferência!");
            }

            var filtroTransEntreContas = new FiltroTransferenciaEntreConta();
            filtroTransEntreContas.ListaDeIds = new List<Int32>((transferenciaEntreContas.Select(x => x.CodigoChave)).ToList());
            filtroTransEntreContas.ListaDeSituacao.Add(-1);

            var transferenciasEntreContas = _servicoDeTransferenciaEntreConta.ObterPor(filtroTransEntreContas);
            if (!transferenciasEntreContas.Any())
                throw new Exception($"Erro: Somente transferência entre contas aguardando aprovação podem ser Aprovadas!");

            var listaAssinaturasTransferencia = new List<AssinaturasAprovacao>();
            var listaOcorrencias = new List<OcorrenciasDoPagamento>();

            // As in the client transfer method, a signature is queued for every returned transfer
            // before the repeat check, and one timestamp serves both the hash and DataAssinatura.
            transferenciasEntreContas.ForEach(transferencia =>
            {
                var dateAssinatura = DateTime.Now;
                var assinaturaHash = $"{transferencia.NrTransferencia}{admAprovacaoLinha.Usuario}{dateAssinatura:ddMMyyyyHHmmss}".ObterCodigoHashMd5();

                listaAssinaturasTransferencia.Add(new AssinaturasAprovacao
                {
                    CodigoDocumento = transferencia.NrTransferencia,
                    DataAssinatura = dateAssinatura,
                    NomeUsuario = admAprovacaoLinha.Usuario,
                    Assinatura = assinaturaHash
                });

                var listaAssinaturas = _todasAsAssinaturasAprovacao.ObterPor(new List<string>() { transferencia.NrTransferencia }, admAprovacaoLinha.Usuario);
                var listAssinaturaUsuario = listaAssinaturas.Where(x => x.NomeUsuario == admAprovacaoLinha.Usuario).ToList();

                // The repeat check applies only below the required count. A throw here aborts the
                // whole batch before any write.
                if (transferencia.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao && listAssinaturaUsuario.Any())
                {
                    throw new Exception($"Erro: Usuáro [{usuarioAprovador}] já aprovou o documento [{transferencia.NrTransferencia}] e não pode assinar de novo");
                }

                if (transferencia.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    transferencia.QuantidadeAssinaturas += 1;
                    listaOcorrencias.Add(new OcorrenciasDoPagamento
                    {
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        ChaveTransferencia = transferencia.Id,
                        DataProcesso = DateTime.Now,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        Ocorrencia = $"Aprovação Realizada pelo Usuário [{admAprovacaoLinha.Usuario}]"
                    });
                }

                if (transferencia.QuantidadeAssinaturas == adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    transferencia.SituacaoEnum = BoletoSituacao.Gerado;
                    listaOcorrencias.Add(new OcorrenciasDoPagamento()
                    {
                        ChaveTransferencia = transferencia.Id,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        DataProcesso = DateTime.Now,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        Ocorrencia = $"Aprovação Transferência entre Contas"
                    });
                }
            });

            // The three writes share one transaction, and the transaction is completed only if all
            // of them succeed.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasTransferenciaEntreConta.Atualizar(transferenciasEntreContas);
                _todasAsAssinaturasAprovacao.Incluir(listaAssinaturasTransferencia);
                _todasOcorrenciasDoPagamento.Incluir(listaOcorrencias);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Approves payment forecasts, which are stored as boletos. Unlike the transfer methods, it
        /// queues a signature only when the count is actually raised, and it keeps occurrences on
        /// each boleto instead of in a local list.
        /// </summary>
        private void AprovarPrevisaoDePagamento(List<DocumentoAprovacaoPagamento> previsaoDePagamento, string usuarioAprovador, AdministracaoAprovacao adminAprovacao)
        {
            if (!previsaoDePagamento.Any())
                return;

            var admAprovacaoLinha = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == usuarioAprovador);
            if (admAprovacaoLinha == null || admAprovacaoLinha.TiposDeAprovacoesEnum == Contratos.TiposDeAprovacoesEnum.Ordem)
            {
                throw new Exception($"Erro: Usuáro [{usuarioAprovador}] não tem permissão para realizar aprovação para previsões de pagementos!");
            }

            // Keys are widened to Int64 to match the boleto filter, whereas the transfer filters
            // take Int32 ids.
            var boeKeys = new List<Int64>((previsaoDePagamento.Select(x => (Int64)x.CodigoChave)).ToList());

            // Boletos are fetched in blocks of at most 3000 ids. For example, 7000 keys give three
            // queries of 3000, 3000 and 1000, and the loop ends when skip reaches 7000.
            int segmentaConsulta = 3000;
            int skip = 0;
            var fBoleto = new FiltroBoletoPagamento();
            var boletos = new List<Boleto>();

            // Take always returns at least one key while skip is below Count, so skip grows on
            // every pass and the loop terminates.
            while (skip < boeKeys.Count)
            {
                var boeKeysSegmento = boeKeys.Skip(skip).Take(segmentaConsulta).ToList();
                fBoleto.ListaDeIds = boeKeysSegmento;
                fBoleto.SituacaoIds.Add(-1);

                var boletosSegmento = _servicoDePagamento.ObterPor(fBoleto);
                // skip advances by the size of the block sent, not by the number of boletos
                // returned, so ids with no match do not cause a repeated query.
                skip += boeKeysSegmento.Count;
                boletos.AddRange(boletosSegmento);
            }

            // The method throws only when every block came back empty. As with transfers, ids that
            // return nothing are silently skipped.
            if (!boletos.Any())
                throw new Exception($"Erro: Somente previsões aguardando aprovação podem ser Aprovadas!");

            var listaAssinaturas = new List<AssinaturasAprovacao>();

            foreach (var boleto in boletos)
            {
                // The boleto key is turned into a string because signatures are stored against
                // CodigoDocumento text. This is the same text used below as CodigoDocumento and as
                // the start of the hash input.
                var listAssinaturaUsuario = _todasAsAssinaturasAprovacao.ObterPor(new List<String> { $"{boleto.BoeKey}" }, admAprovacaoLinha.Usuario)
                    .Where(x => x.NomeUsuario == admAprovacaoLinha.Usuario).ToList();

                // Someone who already signed may not sign again while signatures are still
                // missing. The exception is thrown before AtualizarSituacaoPrevisoes runs, so
                // nothing is persisted for any boleto.
                if (boleto.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao && listAssinaturaUsuario.Any())
                {
                    throw new Exception($"Erro: Usuáro [{usuarioAprovador}] já aprovou o documento [{boleto.BoeKey}] e não pode assinar de novo");
                }

                // Example with QuantidadeAssinaturaPrevisao = 3 and count 1: the count becomes 2,
                // and one signature and one occurrence are queued. The boleto stays in its current
                // situation until a third distinct user signs.
                if (boleto.QuantidadeAssinaturas < adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    boleto.QuantidadeAssinaturas += 1;
                    var dateAssinatura = DateTime.Now;
                    var assinaturaHash = $"{$"{boleto.BoeKey}"}{admAprovacaoLinha.Usuario}{dateAssinatura:ddMMyyyyHHmmss}".ObterCodigoHashMd5();

                    listaAssinaturas.Add(new AssinaturasAprovacao(){
                            CodigoDocumento = $"{boleto.BoeKey}",
                            DataAssinatura = dateAssinatura,
                            NomeUsuario = admAprovacaoLinha.Usuario,
                            Assinatura = assinaturaHash
                        });

                    // The occurrence goes onto the boleto's own list. AtualizarSituacaoPrevisoes
                    // gathers it from there later.
                    boleto.ListaDeOcorrenciasDoPagamento.Add(new OcorrenciasDoPagamento
                    {
                        ChaveBoleto = boleto.BoeKey,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        DataProcesso = DateTime.Now,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        Ocorrencia = $"Aprovação Realizada pelo usuário [{admAprovacaoLinha.Usuario}]"
                    });
                }

                // A boleto already at the required count skips the branch above but still passes
                // this test. It is set to Gerado again and receives another occurrence.
                if (boleto.QuantidadeAssinaturas == adminAprovacao.QuantidadeAssinaturaPrevisao)
                {
                    boleto.BoletoSituacaoEnum = BoletoSituacao.Gerado;
                    boleto.ListaDeOcorrenciasDoPagamento.Add(new OcorrenciasDoPagamento()
                    {
                        ChaveBoleto = boleto.BoeKey,
                        UsuarioProcesso = admAprovacaoLinha.Usuario,
                        DataProcesso = DateTime.Now,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.AprovacaoPrevisao),
                        Ocorrencia = $"Aprovação Previsão de pagamento"
                    });
                }
            }

            // All boletos returned by the queries are passed on, including those whose count did
            // not change, together with only the signatures queued in this call.
            AtualizarSituacaoPrevisoes(boletos, listaAssinaturas);
        }

        /// <summary>
        /// Persists forecast approval in one transaction: the situation and count of each boleto,
        /// the new signatures, and the occurrences.
        /// </summary>
        private void AtualizarSituacaoPrevisoes(List<Boleto> previsoesAprovacao, List<AssinaturasAprovacao> listaAssinaturas)
        {
            var ocorrencias = new List<OcorrenciasDoPagamento>();
            // Collects every occurrence held on the boletos' lists. This includes the ones added
            // during approval, and the same list is inserted as a whole below.
            ocorrencias.AddRange(previsoesAprovacao.SelectMany(x => x.ListaDeOcorrenciasDoPagamento));
            
            // Complete runs only after all three writes have succeeded. An exception before it
            // leaves the scope without completing the transaction.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsPagamento.AtualizarSituacaoEAssinaturas(ObterBoletosComplemento(previsoesAprovacao));
                _todasAsAssinaturasAprovacao.Incluir(listaAssinaturas);
                _todasOcorrenciasDoPagamento.Incluir(ocorrencias);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Builds lightweight Pagamento objects for AtualizarSituacaoEAssinaturas, one per boleto
        /// in the same order. Each carries only the key, status, situation and signature count.
        /// </summary>
        private List<Pagamento> ObterBoletosComplemento(List<Boleto> listaDeBoleto)
        {
            var boletosComplemento = new List<Pagamento>();

            listaDeBoleto.ForEach(b =>
            {
                var pagamento = new Administracoes.Pagamento()
                {
                    BoletoId = b.BoeKey,
                    Status = b.BoeStatusEnum,
                    BoletoSituacao = b.BoletoSituacaoEnum,
                    QuantidadeAssinaturas = b.QuantidadeAssinaturas
                };

                boletosComplemento.Add(pagamento);
            });

            return boletosComplemento;
        }

        /// <summary>
        /// Rejects a mixed list of documents using the approval configuration for the current date,
        /// fetched once and shared by the three kinds.
        /// </summary>
        public void ReprovarDocumentos(List<DocumentoAprovacaoPagamento> documentosAprovacao, string usuarioAprovador, string motivoReprovacao)
        {
            var administracaoAprovacao = _servicoAdministracaoAprovacao.ObterAdmAprovacaoDataAtual();

            // A document counts as a forecast if OrigemPag is "PRE", or if its Numero contains
            // neither "TEC" nor "TPC". For example, a document with OrigemPag "TEC" and Numero
            // "123" matches both this filter and the one below.
            var previsoesDePagamento = documentosAprovacao.Where(d => d.OrigemPag == "PRE" || (!d.Numero.Contains("TEC") && !d.Numero.Contains("TPC"))).ToList();
            var listaDeBoletosCancelados = ReprovarPrevisaoDePagamento(previsoesDePagamento, usuarioAprovador, administracaoAprovacao, motivoReprovacao);

            // Transfers between accounts are chosen by OrigemPag "TEC" or by "TEC" appearing
            // anywhere in Numero.
            var transferenciasEntreContas = documentosAprovacao.Where(d => d.OrigemPag == "TEC" || d.Numero.Contains("TEC")).ToList();
            var listaDeTransEntreContasCancelados = ReprovarTransferenciaEntreContas(transferenciasEntreContas, usuarioAprovador, administracaoAprovacao, motivoReprovacao);

            // Client transfers are chosen by OrigemPag "TPC" or by "TPC" appearing anywhere in
            // Numero.
            var transferenciasParaClientes = documentosAprovacao.Where(d => d.OrigemPag == "TPC" || d.Numero.Contains("TPC")).ToList();
            var listaTransferenciasParaClientesCanceladas = ReprovarTransferenciaParaCliente(transferenciasParaClientes, usuarioAprovador, administracaoAprovacao, motivoReprovacao);

            // All three kinds are processed first. Only then are their cancelled lists handed
            // together to GeraExcessaoParaNaoReprovadosSeNecessario.
            GeraExcessaoParaNaoReprovadosSeNecessario(listaDeBoletosCancelados, listaDeTransEntreContasCancelados, listaTransferenciasParaClientesCanceladas);
        }
    }
}
