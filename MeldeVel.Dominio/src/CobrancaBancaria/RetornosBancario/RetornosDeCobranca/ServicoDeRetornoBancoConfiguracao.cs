/*
 * Keeps each bank's return-file occurrence configurations and their reasons (Motivos) in step with
 * a list the caller submits, and builds unsaved configurations from a contract's remittance
 * layout. Reads fetch a bank's configurations, then fetch every reason for them in one call and
 * attach each reason to its configuration by ConfiguracaoId. Saving matches the submitted list to
 * a snapshot of stored rows by Codigo. Stored rows missing from the input are deleted, input rows
 * with an unknown Codigo are inserted, and matched rows are compared and updated, each with its
 * own reasons handled the same way. All of these writes run inside one transaction from
 * IControleDeTransacao.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public class ServicoDeRetornoBancoConfiguracao : IServicoDeRetornoBancoConfiguracao
    {
        private readonly ITodosOsRetornoBancoConfiguracao _todosOsRetornoBancoConfiguracao;
        private readonly ITodosOsRetornoBancoConfiguracaoMotivo _todosOsRetornoBancoConfiguracaoMotivo;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IValidator<RetornoBancoConfiguracao> _validadorDeRetornoBancoConfiguracao;
        private readonly IValidator<RetornoBancoConfiguracaoMotivo> _validadorDeRetornoBancoConfiguracaoMotivo;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;

        /// <summary>
        /// Situacao given to every configuration and reason built from a layout in
        /// ConverteOcorrenciasEmRetornoConfiguracao and ConverterEmRetornoConfiguracaoMotivo.
        /// </summary>
        private const int SituacaoNaoAltera = -1;

        public ServicoDeRetornoBancoConfiguracao(ITodosOsRetornoBancoConfiguracao todosOsRetornoBancoConfiguracao,
            ITodosOsRetornoBancoConfiguracaoMotivo todosOsRetornoBancoConfiguracaoMotivo,
            IControleDeTransacao controleDeTransacao, 
            IValidator<RetornoBancoConfiguracao> validadorDeRetornoBancoConfiguracao,
            IValidator<RetornoBancoConfiguracaoMotivo> validadorDeRetornoBancoConfiguracaoMotivo,
            IServicoCobrancaLayout servicoCobrancaLayout)
        {
            _todosOsRetornoBancoConfiguracao = todosOsRetornoBancoConfiguracao;
            _todosOsRetornoBancoConfiguracaoMotivo = todosOsRetornoBancoConfiguracaoMotivo;
            _controleDeTransacao = controleDeTransacao;
            _validadorDeRetornoBancoConfiguracao = validadorDeRetornoBancoConfiguracao;
            _validadorDeRetornoBancoConfiguracaoMotivo = validadorDeRetornoBancoConfiguracaoMotivo;
            _servicoCobrancaLayout = servicoCobrancaLayout;
        }

        /// <summary>
        /// Configurations come back ordered by OcorrenciaCodigo and each one's reasons by Codigo.
        /// Salvar uses this result as the stored snapshot it compares against.
        /// </summary>
        public List<RetornoBancoConfiguracao> ObterPor(int bancoId)
        {
            var retornosConfigurados = _todosOsRetornoBancoConfiguracao
                .ObterPor(bancoId).OrderBy(c => c.OcorrenciaCodigo)
                .ToList();

            // With no configurations the empty list is returned at once and the reason repository
            // is not queried.
            if (!retornosConfigurados.Any())
                return retornosConfigurados;

            var retornosIds = retornosConfigurados.Select(c => c.Codigo).ToList();

            // A single query loads the reasons for all configurations, and they are split in
            // memory below. A configuration with no matching reasons gets an empty list, not null.
            var motivos =  _todosOsRetornoBancoConfiguracaoMotivo.ObterPor(retornosIds);

            retornosConfigurados.ForEach(c =>
            {
                c.Motivos =  motivos.Where(m => m.ConfiguracaoId == c.Codigo).OrderBy(x=>x.Codigo).ToList();
            });
            return retornosConfigurados;
        }

        public void Salvar(int bancoId, List<RetornoBancoConfiguracao> retornosBancoConfig)
        {
            // The snapshot is read before the transaction opens and before any write, so all three
            // steps below classify rows against the same stored state.
            var retornosBancoConfigBanco = ObterPor(bancoId);
            
            retornosBancoConfig.ForEach(r =>
            {
                // Items whose BancoId is zero take the bancoId argument, and any other BancoId is
                // kept as sent.
                if ((decimal) r.BancoId == 0)
                    r.BancoId = bancoId;
            });

            using (var transacao = _controleDeTransacao.Crie())
            {
                // Inclusion takes input Codigos absent from the snapshot and update takes those
                // present, so the two sets do not overlap. Removal runs first, deleting the stored
                // rows the input no longer lists.
                SalvarRemover(retornosBancoConfig, retornosBancoConfigBanco);
                SalvarIncluir(retornosBancoConfig, retornosBancoConfigBanco);
                SalvarAtualizar(retornosBancoConfig, retornosBancoConfigBanco);

                // Complete is reached only after all three steps return, so an exception from any
                // of them leaves the transaction uncompleted.
                transacao.Complete();
            }
        }

        private void SalvarAtualizar(List<RetornoBancoConfiguracao> retornosBancoConfig, List<RetornoBancoConfiguracao> retornosBancoConfigDoBanco)
        {
            var idsDasConfiguracaoDoBanco = retornosBancoConfigDoBanco.Select(x => x.Codigo).ToList();

            var retornosBancoConfigParaAtualizar = retornosBancoConfig.Where(x => idsDasConfiguracaoDoBanco.Contains(x.Codigo)).ToList();

            if (!retornosBancoConfigParaAtualizar.Any())
                return;

            var retornoBancoConfiguracaoParaAtualizar = new List<RetornoBancoConfiguracao>();

            foreach (var configuracao in retornosBancoConfigParaAtualizar)
            {
                // The lookup always finds a row, because the list was filtered to Codigos taken
                // from this same snapshot.
                var retornoBancoConfiguracao = retornosBancoConfigDoBanco.FirstOrDefault(x => x.Codigo == configuracao.Codigo);

                var vaiAtualizar = !configuracao.PublicInstancePropertiesEqual(retornoBancoConfiguracao);

                if (vaiAtualizar)
                    retornoBancoConfiguracaoParaAtualizar.Add(configuracao);

                // Every submitted reason is pointed at its configuration before the reason diffs
                // run, so included and updated reasons carry the right ConfiguracaoId.
                configuracao.Motivos.ForEach(x => x.ConfiguracaoId = configuracao.Codigo);

                // Example: stored reasons with Codigo 5 and 7 and submitted reasons 5 and 9. The
                // removal call deletes 7, the inclusion call inserts 9, and the update call writes
                // 5 only if ObterDiferentesPor returns it.
                SalvarAtualizarRemoverMotivos(configuracao, retornoBancoConfiguracao); 
                SalvarAtualizarIncluirMotivos(configuracao, retornoBancoConfiguracao);
                SalvarAtualizarAtualizarMotivos(configuracao, retornoBancoConfiguracao);
            }

            // The configuration rows are validated and written only when at least one matched
            // configuration differs from its stored copy. The reason changes above are made either
            // way.
            if (!retornoBancoConfiguracaoParaAtualizar.Any())
                return;
                
            _validadorDeRetornoBancoConfiguracao.ValideParaAtualizar(retornosBancoConfigParaAtualizar);
            _todosOsRetornoBancoConfiguracao.Atualizar(retornosBancoConfigParaAtualizar);
        }

        private void SalvarAtualizarAtualizarMotivos(RetornoBancoConfiguracao retornoConfiguracao, RetornoBancoConfiguracao retornoBancoConfiguracao)
        {
            // A submitted configuration with no reasons skips this step. Its stored reasons have
            // already been deleted by SalvarAtualizarRemoverMotivos.
            if (retornoBancoConfiguracao == null || !retornoConfiguracao.Motivos.Any()) return;
            var motivosIdsDoBanco = retornoBancoConfiguracao.Motivos.Select(x => x.Codigo).ToList();
            
            var motivosParaAtualizar = retornoConfiguracao.Motivos.Where(x => motivosIdsDoBanco.Contains(x.Codigo)).ToList();

            // Submitted reasons are paired with stored reasons by Codigo. Only what
            // ObterDiferentesPor returns is validated and written, and an empty result writes
            // nothing.
            var motivoParaAtualizar = motivosParaAtualizar.ObterDiferentesPor(retornoBancoConfiguracao.Motivos, (x, c) => x.Codigo == c.Codigo);

            if (!motivoParaAtualizar.Any())
                return;

            // The parent configuration is validated for update before any of its reasons are
            // written.
            _validadorDeRetornoBancoConfiguracao.ValideParaAtualizar(retornoConfiguracao);
            _validadorDeRetornoBancoConfiguracaoMotivo.ValideParaAtualizar(motivoParaAtualizar);

            _todosOsRetornoBancoConfiguracaoMotivo.Atualizar(motivoParaAtualizar);
        }

        private void SalvarAtualizarIncluirMotivos(RetornoBancoConfiguracao retornoConfiguracao, RetornoBancoConfiguracao retornoBancoConfiguracao)
        {
            if (retornoBancoConfiguracao == null || !retornoConfiguracao.Motivos.Any()) return;
            var motivosIdsDoBanco = retornoBancoConfiguracao.Motivos.Select(x => x.Codigo).ToList();

            // Reasons whose Codigo this configuration does not already store are treated as new,
            // whatever their Codigo value is.
            var motivosParaIncluir = retornoConfiguracao.Motivos.Where(x => !motivosIdsDoBanco.Contains(x.Codigo)).ToList();

            if (!motivosParaIncluir.Any())
                return;

            motivosParaIncluir.ForEach(m => m.ConfiguracaoId = retornoConfiguracao.Codigo);

            _validadorDeRetornoBancoConfiguracao.ValideParaAtualizar(retornoConfiguracao);
            _validadorDeRetornoBancoConfiguracaoMotivo.ValideParaIncluirLista(motivosParaIncluir);

            _todosOsRetornoBancoConfiguracaoMotivo.Incluir(motivosParaIncluir);
        }

        private void SalvarAtualizarRemoverMotivos(RetornoBancoConfiguracao retornoConfiguracao, RetornoBancoConfiguracao retornoBancoConfiguracao)
        {
            // This step does not return early on an empty submitted list. With no reasons
            // submitted, idsDosMotivos is empty and every stored reason of the configuration is
            // removed.
            if (retornoBancoConfiguracao == null) return;
            
            var idsDosMotivos = retornoConfiguracao.Motivos.Select(x => x.Codigo).ToList();

            var motivosParaRemover = retornoBancoConfiguracao.Motivos.Where(x => !idsDosMotivos.Contains(x.Codigo)).ToList();

            if (!motivosParaRemover.Any())
                return;

            retornoConfiguracao.Motivos.RemoveAll(x => motivosParaRemover.Select(r => r.Codigo).Contains(x.Codigo));
            _todosOsRetornoBancoConfiguracaoMotivo.Remover(motivosParaRemover);
        }

        /// <summary>
        /// New configurations are validated and inserted one at a time, because each insert returns
        /// the id that its reasons need as ConfiguracaoId.
        /// </summary>
        private void SalvarIncluir(List<RetornoBancoConfiguracao> retornosBancoConfig, List<RetornoBancoConfiguracao> retornosBancoConfigDoBanco)
        {
            var idsDasConfiguracaoDoBanco = retornosBancoConfigDoBanco.Select(x => x.Codigo).ToList();

            var retornosBancoConfigParaIncluir = retornosBancoConfig.Where(x => !idsDasConfiguracaoDoBanco.Contains(x.Codigo)).ToList();

            if (!retornosBancoConfigParaIncluir.Any())
                return;

            retornosBancoConfigParaIncluir.ForEach(configuracao =>
            {
                _validadorDeRetornoBancoConfiguracao.ValideParaIncluir(configuracao);

                var configuracaoId = _todosOsRetornoBancoConfiguracao.Incluir(configuracao);

                // This return leaves only the current lambda call, so a configuration without
                // reasons is still inserted and the loop moves on to the next one.
                if(!configuracao.Motivos.Any()) return;

                // Reasons are pointed at the id the insert returned before they are validated and
                // inserted as a list.
                configuracao.Motivos.ForEach(m => m.ConfiguracaoId = configuracaoId);

                _validadorDeRetornoBancoConfiguracaoMotivo.ValideParaIncluirLista(configuracao.Motivos);

                _todosOsRetornoBancoConfiguracaoMotivo.Incluir(configuracao.Motivos);

            });
        }

        private void SalvarRemover(List<RetornoBancoConfiguracao> retornosBancoConfig, List<RetornoBancoConfiguracao> retornosBancoConfigDoBanco)
        {
            // With nothing stored there is nothing to delete.
            if (!retornosBancoConfigDoBanco.Any()) return;

            var idsDosRetornoConfiguracao = retornosBancoConfig.Select(x => x.Codigo).ToList();

            var retornosBancoConfigParaRemover = retornosBancoConfigDoBanco.Where(x => !idsDosRetornoConfiguracao.Contains(x.Codigo)).ToList();

            if (!retornosBancoConfigParaRemover.Any())
                return;

            var retornosConfiguracaoIds = retornosBancoConfigParaRemover.Select(r => r.Codigo).ToList();

            // Reasons are deleted by configuration id before the configurations themselves.
            _todosOsRetornoBancoConfiguracaoMotivo.Remover(retornosConfiguracaoIds);
            _todosOsRetornoBancoConfiguracao.Remover(retornosBancoConfigParaRemover);
        }

        public void Remover(int bancoId)
        {
            // Every configuration of the bank is loaded before the transaction opens. Their
            // reasons are deleted first, then the configurations, and Complete is called only if
            // both calls return.
            var retornosBanco = ObterPor(bancoId);
            var retornosIds = retornosBanco.Select(c => c.Codigo).ToList();

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsRetornoBancoConfiguracaoMotivo.Remover(retornosIds);
                _todosOsRetornoBancoConfiguracao.Remover(retornosBanco);
                transacao.Complete();
            }
        }

        public List<RetornoBancoConfiguracaoMotivo> ObterMotivosPor(int configId)
        {
            return _todosOsRetornoBancoConfiguracaoMotivo.ObterPor(configId);
        }

        /// <summary>
        /// Nothing here is persisted. The contract's LayoutDeRemessa selects the layout, and its
        /// occurrences become new configurations for the contract's bank and modality.
        /// </summary>
        public List<RetornoBancoConfiguracao> ObterDoLayoutDoBanco(ContratoBancario contrato)
        {
            var layout = _servicoCobrancaLayout.ObterPor(contrato.LayoutDeRemessa);
            List<OcorrenciaBancaria> ocorrencias = layout.ObterOcorrenciaBancarias();

            return ConverteOcorrenciasEmRetornoConfiguracao(ocorrencias, contrato);
        }

        /// <summary>
        /// Unlike ObterPor(int), this overload leaves both the configurations and their reasons in
        /// the order the repositories return them.
        /// </summary>
        public List<RetornoBancoConfiguracao> ObterPor(int bancoId, string ocorrenciaCodigo, ModalidadeDeBoletoEnum modalidade)
        {
            var retornosConfigurados = _todosOsRetornoBancoConfiguracao.ObterPor(bancoId, ocorrenciaCodigo, modalidade);

            if (!retornosConfigurados.Any())
                return retornosConfigurados;

            var retornosIds = retornosConfigurados.Select(c => c.Codigo).ToList();

            var configuracaoMotivos = _todosOsRetornoBancoConfiguracaoMotivo.ObterPor(retornosIds);

            retornosConfigurados.ForEach(c =>
            {
                c.Motivos = configuracaoMotivos.Where(m => m.ConfiguracaoId == c.Codigo).ToList();
            });
            return retornosConfigurados;
        }

        /// <summary>
        /// Occurrences map one-to-one, in layout order, to new configurations. BancoId and
        /// ModalidadeEnum come from the contract, and Codigo is not set.
        /// </summary>
        private List<RetornoBancoConfiguracao> ConverteOcorrenciasEmRetornoConfiguracao(List<OcorrenciaBancaria> ocorrencias, ContratoBancario contrato)
        {
            var listaDeRetornoBancarioConfiguracao = new List<RetornoBancoConfiguracao>();
            ocorrencias.ForEach(o =>
            {
                var retornoBancarioConfiguracao = new RetornoBancoConfiguracao()
                {
                    BancoId = contrato.BancoId,
                    BoletoStatus = o.StatusTitulo,
                    ModalidadeEnum = contrato.ModalidadeEnum,
                    OcorrenciaCodigo = o.Codigo,
                    OcorrenciaNome = o.Descricao,
                    Motivos = ConverterEmRetornoConfiguracaoMotivo(o.Motivos, contrato.ModalidadeEnum),
                    Situacao = SituacaoNaoAltera
                };
                listaDeRetornoBancarioConfiguracao.Add(retornoBancarioConfiguracao);
            });
            
            return listaDeRetornoBancarioConfiguracao;
        }

        /// <summary>
        /// Reasons with a repeated Codigo are skipped, keeping the first. Prioridade starts at 1
        /// and counts only the kept reasons: codes A, B, A, C get priorities 1, 2 and 3 for A, B
        /// and C.
        /// </summary>
        private List<RetornoBancoConfiguracaoMotivo> ConverterEmRetornoConfiguracaoMotivo(List<OcorrenciaBancariaMotivo> motivosOcorrencia, ModalidadeDeBoletoEnum modalidade)
        {
            var listaDeConfiguracaoMotivo = new List<RetornoBancoConfiguracaoMotivo>();
            var prioridade = 0;

            motivosOcorrencia.ForEach(m =>
            {
                var existeMotivo = listaDeConfiguracaoMotivo.Exists(c => c.MotivoCodigo == m.Codigo);
                if (existeMotivo)
                    return;

                prioridade++;
                var motivoRetornoBancario = new RetornoBancoConfiguracaoMotivo()
                {
                    Prioridade = prioridade,
                    BoletoStatus = m.StatusTitulo,
                    MotivoCodigo = m.Codigo,
                    MotivoDescricao = m.Descricao,
                    ModalidadeEnum = modalidade,
                    Situacao = SituacaoNaoAltera
                };
                listaDeConfiguracaoMotivo.Add(motivoRetornoBancario);
            });
            
            return listaDeConfiguracaoMotivo;
        }
    }
}
