/*
 * Approves a batch of payment orders for one user under the approval model in force today, and
 * works out which branch codes an approval listing should be limited to. AprovarOrdemPagamento
 * first checks the model and the user's line. It then narrows the orders through availability,
 * effective-date and per-profile filters, records one signature per remaining order, and finally
 * reports the orders left out. A single list of excluded orders is shared by every stage, and the
 * final error is raised only after the signatures are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        /// <summary>
        /// Returns the branch codes to filter by, or an empty list when multiple branches are off.
        /// Example: approval branches {1,2,3}, user branches {2,3,4}, screen filter {3,4}. With the
        /// user-only parameter on, the result is {3}. With that parameter on and no approval
        /// branches, the user's branches are used instead, giving {3,4}.
        /// </summary>
        private List<int> ObterFiliais(FiltroAprovacaoPagamento filtro, AdmintracoesAprovacao.AdministracaoAprovacaoLinha aprovacaoUsuario)
        {
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter(null);
            //Se múltiplas filiais não está ativada, não usa o filtro
            if (detalheDaEmpresa == null || !detalheDaEmpresa.MultiplasFiliaisAtivada)
                return new List<int>();

            var parametroGeral = _todosOsParametrosGerais.Obter();

            //Se o parâmetro não exibe somente a filial do usuário, retorna as filiais do filtro da tela
            //ou as filiais da aprovação
            if (parametroGeral == null || !parametroGeral.ExibirSomenteTituloFilialUsuario)
                return filtro.FilialIds.Any() ? aprovacaoUsuario.Filiais.Any() ? aprovacaoUsuario.Filiais.Where(x => filtro.FilialIds.Contains(x.FilialCodigo)).Select(x => x.FilialCodigo).ToList() : filtro.FilialIds : aprovacaoUsuario.Filiais.Select(x => x.FilialCodigo).ToList();

            //Retorna a interseção entre a lista de filiais do usuario e a lista da aprovação
            var filiaisUsuario = _todasFilialUsuario.ObterPor(filtro.Usuario);

            if (filtro.FilialIds.Any())
            {
                return aprovacaoUsuario.Filiais.Any() ?
                    aprovacaoUsuario.Filiais.Where(x => filiaisUsuario.Select(f=> f.FilialCodigo).ToList().Contains(x.FilialCodigo) && filtro.FilialIds.Contains(x.FilialCodigo)).Select(x => x.FilialCodigo).ToList()
                    : filiaisUsuario.Where(x => filtro.FilialIds.Contains(x.FilialCodigo)).Select(x => x.FilialCodigo).ToList();
            }
            else
            {
                return aprovacaoUsuario.Filiais.Any() ?
                   aprovacaoUsuario.Filiais.Where(x => filiaisUsuario.Select(f => f.FilialCodigo).ToList().Contains(x.FilialCodigo)).Select(x => x.FilialCodigo).ToList()
                   : filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            }
        }

        public void AprovarOrdemPagamento(List<OrdemDePagamento.OrdemDePagamento> ordemDePagamentos, string usuarioAprovador)
        {
            var admAprovacao = _servicoAdministracaoAprovacao.ObterAdmAprovacaoDataAtual();

            if (admAprovacao == null)
                throw new Exception(MenagemModeloDeAprovao);

            var aprovacaoUsuario = admAprovacao.Linhas.FirstOrDefault(c => c.Usuario == usuarioAprovador);

            // A user with a line in the model still cannot sign payment orders if that line's
            // approval type is Previsao.
            if(aprovacaoUsuario == null || aprovacaoUsuario.TiposDeAprovacoesEnum == Contratos.TiposDeAprovacoesEnum.Previsao)
                throw new Exception($"Erro: Usuáro [{usuarioAprovador}] não tem permissão para realizar aprovação para ordens de pagamentos!");

            var ordensParaAprovacoes = ObterOrdensParaApovacoes(ordemDePagamentos);

            // Orders dropped by the availability check are matched back by Codigo. This list
            // collects every order that ends up not approved and is reported at the end.
            var ordensNaoDisponivel = ordemDePagamentos.Where(o => !ordensParaAprovacoes.Select(x => x.Codigo).Contains(o.Codigo)).ToList();

            if(!ordensParaAprovacoes.Any())
                throw new Exception("Erro: Nenhuma ordem selecionada está com status disponível para aprovação!");

            // Any order created on a day before the model's effective date blocks the whole batch.
            // Only the date parts are compared, so an order created on the effective day itself
            // passes.
            var ordensComDataMaiorQueVigencia = ordensParaAprovacoes.Where(x => x.DataDeCriacao.Date < admAprovacao.DataVigencia.Date).ToList();

            if (ordensComDataMaiorQueVigencia.Any())
                throw new Exception($"Erro: As ordens de pagamentos [{string.Join(",", ordensComDataMaiorQueVigencia.Select(x => x.Codigo))}] não podem ser Aprovadas, pois estão com data inferior a data de vigência do modelo de aprovação!!");

            var ordensParaAprovarFinal = FiltraOrdensDisponivelParaPerfilAprovador(ordensParaAprovacoes, ordensNaoDisponivel, aprovacaoUsuario);

            AtualizaSituacaoOrdensParaAprovadas(ordensParaAprovarFinal, admAprovacao, aprovacaoUsuario);

            // This runs after the save, so the approved orders stay committed even when this call
            // throws for the rest.
            DispararExcessaoParaOrdensNaoAprovadasSeNecessario(ordensNaoDisponivel, aprovacaoUsuario.Usuario);
        }

        private void AtualizaSituacaoOrdensParaAprovadas(
            List<OrdemDePagamento.OrdemDePagamento> ordensParaAprovacao,
            AdmintracoesAprovacao.AdministracaoAprovacao admAprovacao,
            AdmintracoesAprovacao.AdministracaoAprovacaoLinha admAprovacaoLinha)
        {
            var assinaturas = new List<AssinaturasAprovacao>();
            foreach (var ordem in ordensParaAprovacao)
            {
                // The guard keeps the count from going past the required number. An order already
                // at that number gets no new signature but is still rewritten below. Example: with
                // two signatures required, an order at 1 goes to 2, is signed and becomes Aberto;
                // one at 0 goes to 1 and keeps its status.
                if(ordem.TotalAssinaturas < admAprovacao.QuantidadeAssinaturaOrdem)
                {
                    ordem.TotalAssinaturas++;
                    var dataAssinatura = DateTime.Now;
                    var codigoDaAssinatura = $"{"OP"}{ordem.Codigo.ToString()}{admAprovacaoLinha.Usuario}{dataAssinatura:ddMMyyyyHHmmss}".ObterCodigoHashMd5();

                    // CodigoDocumento must keep the "OP" plus code form, because
                    // FiltraOrdensPorAssinaturas looks up earlier signatures by that same string.
                    assinaturas.Add(new AssinaturasAprovacao 
                    {
                        CodigoDocumento = "OP" + ordem.Codigo.ToString(),
                        DataAssinatura = dataAssinatura,
                        NomeUsuario = admAprovacaoLinha.Usuario,
                        Assinatura = codigoDaAssinatura
                    });
                }

                if (ordem.TotalAssinaturas == admAprovacao.QuantidadeAssinaturaOrdem)
                    ordem.Status = OrdemDePagamento.StatusDaOrdemDePagamentoEnum.Aberto;
            }

            // Order updates and new signatures are written in one transaction. Complete is reached
            // only if both writes return without throwing.
            using(var transacao = _controleDeTransacao.Crie())
            {
                _todasAsOrdensDePagamento.Atualizar(ordensParaAprovacao);
                _todasAsAssinaturasAprovacao.Incluir(assinaturas);
                transacao.Complete();
            }
        }

        private List<OrdemDePagamento.OrdemDePagamento> FiltraOrdensDisponivelParaPerfilAprovador(
            List<OrdemDePagamento.OrdemDePagamento> ordensDisponiveis, 
            List<OrdemDePagamento.OrdemDePagamento> ordensNaoDisponivel,
            AdmintracoesAprovacao.AdministracaoAprovacaoLinha admAprovacaoLinha)
        {  
            // The stages run in sequence, each taking the previous stage's output, and all of them
            // receive the same excluded-orders list.
            var ordensFiltradasPorContrato = FiltraOrdensPorContrato(ordensDisponiveis, ordensNaoDisponivel, admAprovacaoLinha);
            var ordensFiltradasPorValor = FiltraOrdensPorValor(ordensFiltradasPorContrato, ordensNaoDisponivel, admAprovacaoLinha);
            return FiltraOrdensPorAssinaturas(ordensFiltradasPorValor, ordensNaoDisponivel, admAprovacaoLinha);
        }

        private void DispararExcessaoParaOrdensNaoAprovadasSeNecessario(List<OrdemDePagamento.OrdemDePagamento> ordensNaoDisponivel, string usuarioAprovador)
        {
            // An empty list means every requested order was approved, so nothing is raised.
            if (!ordensNaoDisponivel.Any())
                return;

            var msg = $"Erro: As ordens [{string.Join(",", ordensNaoDisponivel.Select(c => c.Codigo))}] de " +
                $"pagamento não foram Aprovadas, motivo: usuário [{usuarioAprovador}] não tem permisão para Aprova-las.";

            throw new Exception(msg);
        }

        private List<OrdemDePagamento.OrdemDePagamento> FiltraOrdensPorAssinaturas(
            List<OrdemDePagamento.OrdemDePagamento> ordensDisponiveis,
            List<OrdemDePagamento.OrdemDePagamento> ordensNaoDisponivel,
            AdmintracoesAprovacao.AdministracaoAprovacaoLinha admAprovacaoLinha)
        {
            var idOrdensDocumentos = ordensDisponiveis.Select(c => "OP" + c.Codigo.ToString()).ToList();
            var assinaturas = _todasAsAssinaturasAprovacao.ObterPor(idOrdensDocumentos, admAprovacaoLinha.Usuario);

            var ordensFiltradas = ordensDisponiveis
                .Where(o => !assinaturas.Select(a => a.CodigoDocumento).Contains("OP" + o.Codigo.ToString())).ToList();

            // Orders this user has already signed are moved into the caller's excluded list. This
            // stops one user from signing the same order twice and makes those orders appear in
            // the final error.
            ordensNaoDisponivel.AddRange(ordensDisponiveis
                .Where(o => assinaturas.Select(a => a.CodigoDocumento).Contains("OP" + o.Codigo.ToString())));

            return ordensFiltradas;
        }
    }
}
