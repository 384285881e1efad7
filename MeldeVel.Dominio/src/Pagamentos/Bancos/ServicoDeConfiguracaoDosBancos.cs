/*
 * Loads and saves bank configurations together with their return occurrences and transfer
 * purposes, which live in separate repositories keyed by bank code. The bank list comes from the
 * contract service's banks with layouts. Reads either build a blank configuration for each such
 * bank or return only the stored ones. Display labels are filled only on request, from the full
 * bank list. Default occurrences and purposes are derived from the payment layout catalog rather
 * than from storage. Saving validates every edited configuration before writing any of them inside
 * one transaction.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Pagamento;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class ServicoDeConfiguracaoDosBancos
    {
        private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        private readonly ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;
        private readonly ITodasAsOcorrenciasDeRetorno _todasAsOcorrenciasDeRetorno;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IValidator<ConfiguracaoDeBanco> _validadorDeConfiguracaoDeBanco;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly DetalheDaEmpresa _detalheEmpresa;

        public ServicoDeConfiguracaoDosBancos (ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos, ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc, ITodasAsOcorrenciasDeRetorno todasAsOcorrenciasDeRetorno, IServicoDoContrato servicoDoContrato, IControleDeTransacao controleDeTransacao, IValidator<ConfiguracaoDeBanco> validadorDeConfiguracaoDeBanco, ITodosOsBancos todosOsBancos, IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;
            _todasAsOcorrenciasDeRetorno = todasAsOcorrenciasDeRetorno;
            _servicoDoContrato = servicoDoContrato;
            _controleDeTransacao = controleDeTransacao;
            _validadorDeConfiguracaoDeBanco = validadorDeConfiguracaoDeBanco;
            _todosOsBancos = todosOsBancos;
            // Company details are read once, when the service is built.
            _detalheEmpresa = detalhesDaEmpresa.Obter();
        }

        /// <summary>
        /// Calls ObterPor once per bank without labels, then fills labels for the whole list in one
        /// pass, so the bank list is fetched only once.
        /// </summary>
        public List<ConfiguracaoDeBanco> ObterTodos(bool preencherCombos = false)
        {
            var bancos = _servicoDoContrato.ObterBancosComLayouties();
            var configuracoesDosBancos = bancos.Select(banco => ObterPor(banco.Codigo)).ToList();
            PreencherCombos(preencherCombos, configuracoesDosBancos);
            return configuracoesDosBancos;
        }

        /// <summary>
        /// Gathers purposes from every layout listing this bank, skipping protocol
        /// remittance/return layouts. The first layout that offers a code wins, so a code repeated
        /// in a later layout keeps the earlier description. Every result is tagged Fornecedor.
        /// </summary>
        public List<FinalidadeDocOuTed> ObterFinalidesDoBanco(string codigoDoBanco)
        {
            var layoutsDePagamento = new LayoutsDePagamento();
            var layouts = layoutsDePagamento.ObterTodosOsLayouts()
                .Where(c => c.CodigosDeBanco.Contains(codigoDoBanco) && c.TipoLayout != Convert.ToInt32(EnumTipoLayoutGenerico.ProtocoloRemessaRetorno));
            var retorno = new List<FinalidadeDocOuTed>();
            foreach (var layout in layouts)
            {
                var finalidadesLay = layout.ObterFinalidades();
                foreach (var finalidadeLay in finalidadesLay)
                {
                    // Duplicates are checked by code alone, across all layouts.
                    if (retorno.Count(c => c.Codigo == finalidadeLay.Key) > 0)
                        continue;
                    retorno.Add(new FinalidadeDocOuTed { CodigoDoBanco = codigoDoBanco, Codigo = finalidadeLay.Key, Descricao = finalidadeLay.Value, TipoDePagamentoEnum = TipoDePagamentoBancoEnum.Fornecedor });
                }
            }
            // Sorting is ordinal by string, so "10" comes before "2".
            return retorno.OrderBy(f => f.Codigo).ToList();
        }

        /// <summary>
        /// Unlike purposes, occurrences are unique per code and layout pair, so the same code from
        /// two layouts gives two entries.
        /// </summary>
        public List<OcorrenciaDeRetorno> ObterOcorrenciasDoBanco(string codigoDoBanco)
        {
            var layoutsDePagamento = new LayoutsDePagamento();
            var layouts = layoutsDePagamento.ObterTodosOsLayouts()
                .Where(c => c.CodigosDeBanco.Contains(codigoDoBanco) && c.TipoLayout != Convert.ToInt32(EnumTipoLayoutGenerico.ProtocoloRemessaRetorno));
            var retorno = new List<OcorrenciaDeRetorno>();
            foreach (var layoutDePagamento in layouts)
            {
                var ocorrenciasLay = layoutDePagamento.ObterOcorrencias();
                var situacaoDasOcorrenciasLay = layoutDePagamento.ObterSituacaoDasOcorrencias();
                foreach (var ocorrenciaLay in ocorrenciasLay)
                {
                    if (retorno.Count(c => c.Codigo == ocorrenciaLay.Key && c.Layout == layoutDePagamento.CodigoDoLayout) > 0)
                        continue;
                    // The situation is looked up with the same key as the occurrence, so every
                    // occurrence code must have an entry in this map.
                    var situacaoDaOcorrencia = situacaoDasOcorrenciasLay[ocorrenciaLay.Key];
                    // A situation of zero becomes Rejeitado; for example, a code mapped to 0 is
                    // stored with Rejeitado's value, while any other number is kept as is.
                    retorno.Add(new OcorrenciaDeRetorno { CodigoDoBanco = codigoDoBanco, Codigo = ocorrenciaLay.Key, Descricao = ocorrenciaLay.Value, SituacaoDoBoleto = situacaoDaOcorrencia == 0 ? Convert.ToInt32(BoletoSituacao.Rejeitado) : situacaoDaOcorrencia, Layout = layoutDePagamento.CodigoDoLayout });
                }
            }
            return retorno.OrderBy(o => o.Codigo).ToList();
        }

        /// <summary>
        /// Never returns null: a bank without a stored configuration gets a new one carrying only
        /// its code. Its occurrence and purpose lists are also replaced with empty lists when the
        /// repositories return null.
        /// </summary>
        public ConfiguracaoDeBanco ObterPor(string codigoDoBanco, bool preencherCombos = false)
        {
            var configuracaoDoBanco = _todasAsConfiguracaoesDeBancos.ObterPor(codigoDoBanco) ?? new ConfiguracaoDeBanco { CodigoDoBanco = codigoDoBanco };
            configuracaoDoBanco.Ocorrencias = _todasAsOcorrenciasDeRetorno.ObterPor(configuracaoDoBanco.CodigoDoBanco) ?? new List<OcorrenciaDeRetorno>();
            configuracaoDoBanco.Finalidades = _todasAsFinalidadesDeTedOuDoc.ObterPor(configuracaoDoBanco.CodigoDoBanco) ?? new List<FinalidadeDocOuTed>();
            PreencherCombos(preencherCombos, new List<ConfiguracaoDeBanco> { configuracaoDoBanco });
            return configuracaoDoBanco;
        }

        /// <summary>
        /// Does nothing unless asked and the list is non-empty, which skips the bank query.
        /// </summary>
        private void PreencherCombos(bool preencherCombos, List<ConfiguracaoDeBanco> configuracoesDosBancos)
        {
            if (!preencherCombos)
                return;
            if (!configuracoesDosBancos.Any())
                return;
            var bancos = _todosOsBancos.ObterTodos();
            configuracoesDosBancos.ForEach(configuracao =>
            {
                var banco = bancos.FirstOrDefault(x => x.Codigo == configuracao.CodigoDoBanco);
                // A code with no matching bank still gets a label, reduced to " - ".
                configuracao.BancoDescricao = $"{banco?.Codigo} - {banco?.Nome}";
            });
        }

        /// <summary>
        /// Every edited configuration is validated first, so a validation exception leaves nothing
        /// written. The filter is a deferred query and is evaluated again in the second loop.
        /// </summary>
        public void Salvar(List<ConfiguracaoDeBanco> configuracoes)
        {
            var configuracoesEditadas = configuracoes.Where(x => x.FoiEditado);
            foreach (var configuracao in configuracoesEditadas)
                _validadorDeConfiguracaoDeBanco.ValidateAndThrow(configuracao);

            using (var controleDeTransacoes = _controleDeTransacao.Crie())
            {
                foreach (var configuracao in configuracoesEditadas)
                    Salvar(configuracao);

                // Reached only after every save returns without throwing.
                controleDeTransacoes.Complete();
            }
        }

        /// <summary>
        /// Inserts or updates the configuration by whether one is stored for the bank. On update,
        /// the child lists are replaced wholesale: all rows for the bank code are removed, then the
        /// submitted lists are inserted. Entries left out of the lists are therefore deleted.
        /// </summary>
        private void Salvar(ConfiguracaoDeBanco configuracaoDeBanco)
        {
            var configuracaoDoBancoPersistida = _todasAsConfiguracaoesDeBancos.ObterPor(configuracaoDeBanco.CodigoDoBanco);
            if (configuracaoDoBancoPersistida == null)
            {
                _todasAsConfiguracaoesDeBancos.Incluir(configuracaoDeBanco);
                _todasAsOcorrenciasDeRetorno.Incluir(configuracaoDeBanco.Ocorrencias);
                _todasAsFinalidadesDeTedOuDoc.Incluir(configuracaoDeBanco.Finalidades);
            }
            else
            {
                _todasAsConfiguracaoesDeBancos.Atualizar(configuracaoDeBanco);
                _todasAsOcorrenciasDeRetorno.RemoverPor(configuracaoDeBanco.CodigoDoBanco);
                _todasAsFinalidadesDeTedOuDoc.RemoverPor(configuracaoDeBanco.CodigoDoBanco);
                _todasAsOcorrenciasDeRetorno.Incluir(configuracaoDeBanco.Ocorrencias);
                _todasAsFinalidadesDeTedOuDoc.Incluir(configuracaoDeBanco.Finalidades);
            }
        }

        /// <summary>
        /// Unlike ObterTodos, creates no blank configurations: only banks with a stored
        /// configuration appear. Their occurrence and purpose lists are not loaded here.
        /// </summary>
        public List<ConfiguracaoDeBanco> ObterConfigurados(bool preencherCombos = false)
        {
            var bancos = _servicoDoContrato.ObterBancosComLayouties();
            var configuracoesDosBancos = _todasAsConfiguracaoesDeBancos.ObterTodosPorBancos(bancos.Select(x => x.Codigo).ToList());
            PreencherCombos(preencherCombos, configuracoesDosBancos);
            return configuracoesDosBancos;
        }
    }
}
