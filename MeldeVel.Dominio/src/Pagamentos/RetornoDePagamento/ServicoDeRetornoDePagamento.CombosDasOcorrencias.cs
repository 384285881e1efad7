/*
 * Fills display text on payment return occurrences. PreencherCombosOcorrencias loads the boleto
 * situations, contracts, return payment forms, branches and payment means once. Then, for each
 * occurrence, it finds the matching entries in memory and writes "code - description" strings. The
 * other two methods fill in a boleto number that is still zero by asking the payment service for
 * the occurrence's boleto.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Arquivos;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using static MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.BoletoSituacao;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        private void PreencherCombosOcorrencias(bool preencherCombo, List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrencias)
        {
            // When the flag is false, nothing is loaded and the occurrences keep their current
            // descriptions.
            if (!preencherCombo)
                return;

            // The lists are loaded once, before the loop, so each occurrence is matched in memory.
            // They are loaded before the null or empty check below, so they are fetched even when
            // there is nothing to fill.
            var situacoes = _todasAsSituacoesDoBoleto.ObterTodos();
            var contratos = _servicoDoContrato.ObterTodos();
            var formasDePagamentoRetorno = FormaDePagamentoRetorno.GetFormaDePagamentoRetorno().ToList();
            var filiais = _servicoDeFilial.ObterTodas(null);
            var meiosDePagamento = _todosOsTiposDeMeioDePgto.ObterTodos();

            if (ocorrencias != null && ocorrencias.Any())
            {
                ocorrencias.ForEach(ocorrencia =>
                {
                    // Status and Situacao are both looked up in the same situation list.
                    var status = situacoes.FirstOrDefault(x => x.Key == ocorrencia.Status);
                    var situacao = situacoes.FirstOrDefault(x => x.Key == ocorrencia.Situacao);
                    var contratoOrigem = contratos.FirstOrDefault(x => x.Codigo == ocorrencia.ContratoOrigem);
                    var contratoDestino = contratos.FirstOrDefault(x => x.Codigo == ocorrencia.ContratoDestino);
                    var formaDePagamento = formasDePagamentoRetorno.FirstOrDefault(x => x.Key == ocorrencia.FormaDePagamento);
                    var filial = filiais.FirstOrDefault(x => x.Codigo == ocorrencia.CodigoDaFilial);
                    // The key is compared as text. For example, key 3 matches TipoDePagamento "3"
                    // but not "03".
                    var meioDePagamento = meiosDePagamento.FirstOrDefault(x => x.Key.ToString() == ocorrencia.TipoDePagamento);

                    // A key of 2 with value "Pago" gives "2 - Pago".
                    ocorrencia.StatusDescricao = $"{status.Key} - {status.Value}";
                    ocorrencia.SituacaoDescricao = $"{situacao.Key} - {situacao.Value}";
                    // Because of ?., a contract with no match yields " - " rather than an
                    // exception. The same holds for the branch below.
                    ocorrencia.ContratoOrigemDescricao = $"{contratoOrigem?.Codigo} - {contratoOrigem?.Descricao}";
                    ocorrencia.ContratoDestinoDescricao = $"{contratoDestino?.Codigo} - {contratoDestino?.Descricao}";
                    ocorrencia.FormaDePagamentoDescricao = $"{formaDePagamento.Key} - {formaDePagamento.Value}";
                    ocorrencia.FilialDescricao = $"{filial?.Codigo} - {filial?.NomeDaEmpresa}";
                    ocorrencia.TipoDePagamentoDescricao = $"{meioDePagamento.Key} - {meioDePagamento.Value}";
                });
            }
        }

        /// <summary>
        /// Only a number of zero is replaced. If the service returns null, the number stays 0.
        /// </summary>
        private void PreencherNumeroDoBoleto(OcorrenciaDoRetornoDeOrdemDePagamento o)
        {
            if (o.NumeroDoBoleto == Convert.ToInt32(0M))
            {
                o.NumeroDoBoleto = _servicoDePagamento.ObterPor(o.Boleto)?.BoeNum ?? 0;
            }
        }

        /// <summary>
        /// Uses the same check and lookup as PreencherNumeroDoBoleto: a zero number is replaced by
        /// the found BoeNum, or stays 0 when nothing is found.
        /// </summary>
        private void PreencherNumeroDoBoletoDaOcorrencia(OcorrenciaDoRetornoDeOrdemDePagamento o)
        {
            if (o.NumeroDoBoleto == Convert.ToInt32(0M))
            {
                o.NumeroDoBoleto = _servicoDePagamento.ObterPor(o.Boleto)?.BoeNum ?? 0;
            }
        }
    }
}
