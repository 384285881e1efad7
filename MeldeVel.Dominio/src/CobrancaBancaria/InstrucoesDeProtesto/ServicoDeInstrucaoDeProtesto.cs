/*
 * Synchronizes stored protest instructions, and partner protest instructions scoped by contract
 * and instruction, with a list supplied by the caller. Each save reads the current rows first.
 * Then, inside one transaction, it removes stored rows missing from the list, inserts list items
 * whose Codigo is not stored, and updates matched items that differ. All three steps compare
 * against that single snapshot, and Complete is reached only after all of them succeed.
 */
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    public class ServicoDeInstrucaoDeProtesto : IServicoDeInstrucaoDeProtesto
    {
        private readonly ITodasAsInstrucaoDeProtesto _todasAsInstrucaoDeProtesto;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsInstrucaoDeProtestoDoParceiro _todasAsInstrucaoDeProtestoDoParceiro;

        public ServicoDeInstrucaoDeProtesto(ITodasAsInstrucaoDeProtesto todasAsInstrucaoDeProtesto, IControleDeTransacao controleDeTransacao, ITodasAsInstrucaoDeProtestoDoParceiro todasAsInstrucaoDeProtestoDoParceiro)
        {
            _todasAsInstrucaoDeProtesto = todasAsInstrucaoDeProtesto;
            _controleDeTransacao = controleDeTransacao;
            _todasAsInstrucaoDeProtestoDoParceiro = todasAsInstrucaoDeProtestoDoParceiro;
        }

        public List<InstrucaoDeProtesto> ObterTodas()
        {
            return _todasAsInstrucaoDeProtesto.ObterTodas();
        }

        /// <summary>
        /// Example: stored Codigos 1, 2, 3 and input 2, 3, 4 remove 1, insert 4, and send 2 and 3
        /// through the change check. An empty input deletes every stored instruction.
        /// </summary>
        public void Salvar(List<InstrucaoDeProtesto> instrucoes)
        {
            // The snapshot is read before the transaction opens, so the diff works from rows read
            // outside it.
            var instrucoesDoBanco = ObterTodas();
            using (var transacao = _controleDeTransacao.Crie())
            {
                SalvarRemover(instrucoes, instrucoesDoBanco);
                
                SalvarIncluir(instrucoes, instrucoesDoBanco);

                SalvarAtualizar(instrucoes, instrucoesDoBanco);

                // If any step throws, Complete is skipped and the transaction is disposed
                // uncompleted.
                transacao.Complete();
            }
        }

        private void SalvarAtualizar(List<InstrucaoDeProtesto> instrucoes, List<InstrucaoDeProtesto> instrucoesDoBanco)
        {
            // With either side empty no Codigo can match, so there is nothing to update.
            if (!instrucoes.Any() || !instrucoesDoBanco.Any())
                return;

            var idsInstrucoesDoBanco = instrucoesDoBanco.Select(s => s.Codigo).ToList();
            var todasInstrucoesParaAtualizar = instrucoes.Where(s => idsInstrucoesDoBanco.Contains(s.Codigo)).ToList();

            // Only items whose Codigo exists in the snapshot reach ObterDiferentesPor, paired with
            // stored rows by Codigo, and whatever it returns is sent to Atualizar.
            var instrucoesAlteradas = todasInstrucoesParaAtualizar.ObterDiferentesPor(instrucoesDoBanco.Where(i => idsInstrucoesDoBanco.Contains(i.Codigo)).ToList(), (x, y) => x.Codigo == y.Codigo);
            if (!instrucoesAlteradas.Any())
                return;

            _todasAsInstrucaoDeProtesto.Atualizar(instrucoesAlteradas);
        }

        private void SalvarIncluir(List<InstrucaoDeProtesto> instrucoes, List<InstrucaoDeProtesto> instrucoesDoBanco)
        {
            if (!instrucoes.Any())
                return;

            var idsInstrucoesDoBanco = instrucoesDoBanco.Select(s => s.Codigo).ToList();
            // Any Codigo absent from the snapshot counts as new, so repeated new Codigos in the
            // input are all passed to Incluir.
            var instrucoesAIncluir = instrucoes.Where(s => !idsInstrucoesDoBanco.Contains(s.Codigo)).ToList();
            if (!instrucoesAIncluir.Any())
                return;

            _todasAsInstrucaoDeProtesto.Incluir(instrucoesAIncluir);
        }

        private void SalvarRemover(List<InstrucaoDeProtesto> instrucoes, List<InstrucaoDeProtesto> instrucoesDoBanco)
        {
            // Nothing stored means nothing to delete, and the early return also skips reading the
            // input.
            if (!instrucoesDoBanco.Any())
                return;

            var idsDasInstrucoes = instrucoes.Select(x => x.Codigo).ToList();
            var instrucoesParaRemover = instrucoesDoBanco.Where(x => !idsDasInstrucoes.Contains(x.Codigo)).ToList();

            if (!instrucoesParaRemover.Any())
                return;

            _todasAsInstrucaoDeProtesto.Remover(instrucoesParaRemover);
        }

        public List<InstrucaoDeProtestoDoParceiro> ObterInstrucaoDoParceiroPor(int contratoId, int instrucaoId)
        {
            return _todasAsInstrucaoDeProtestoDoParceiro.ObterTodasPor(contratoId, instrucaoId);
        }

        /// <summary>
        /// Removal only considers rows returned by ObterTodasPor for this contratoId and
        /// instrucaoId, so partner rows outside that pair are left alone.
        /// </summary>
        public void SalvarInstrucaoDoParceiro(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro, int contratoId, int instrucaoId)
        {
            var instrucoesDoParceiroDoBanco = ObterInstrucaoDoParceiroPor(contratoId, instrucaoId);
            using (var transacao = _controleDeTransacao.Crie())
            {
                SalvarRemoverInstrucaoParceiro(instrucoesDoParceiro, instrucoesDoParceiroDoBanco);

                SalvarIncluirInstrucaoParceiro(instrucoesDoParceiro, instrucoesDoParceiroDoBanco);

                SalvarAtualizarInstrucaoParceiro(instrucoesDoParceiro, instrucoesDoParceiroDoBanco);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Unlike SalvarAtualizar, this compares each matched pair itself with
        /// PublicInstancePropertiesEqual instead of a set helper, and returns early when no Codigo
        /// matches.
        /// </summary>
        private void SalvarAtualizarInstrucaoParceiro(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro, List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiroDoBanco)
        {
            if (!instrucoesDoParceiro.Any() || !instrucoesDoParceiroDoBanco.Any())
                return;

            var instrucaoParceiroIds = instrucoesDoParceiroDoBanco.Select(x => x.Codigo).ToList();
            var todasInstrucoesParaAtualizar = instrucoesDoParceiro.Where(i => instrucaoParceiroIds.Contains(i.Codigo)).ToList();
            if (!todasInstrucoesParaAtualizar.Any())
                return;

            var instrucoesAlteradasAtualizar = new List<InstrucaoDeProtestoDoParceiro>();
            todasInstrucoesParaAtualizar.ForEach(i =>
            {
                // FirstOrDefault always finds a row here because the ids were taken from the same
                // stored list; with repeated Codigos only the first stored row is compared.
                if (!i.PublicInstancePropertiesEqual(instrucoesDoParceiroDoBanco.FirstOrDefault(f => f.Codigo == i.Codigo)))
                    instrucoesAlteradasAtualizar.Add(i);
            });

            if (instrucoesAlteradasAtualizar.Any())
                _todasAsInstrucaoDeProtestoDoParceiro.Atualizar(instrucoesAlteradasAtualizar);
        }

        private void SalvarIncluirInstrucaoParceiro(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro, List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiroDoBanco)
        {
            if (!instrucoesDoParceiro.Any())
                return;

            var instrucaoParceiroIds = instrucoesDoParceiroDoBanco.Select(x => x.Codigo).ToList();
            var instrucoesAIncluir = instrucoesDoParceiro.Where(i => !instrucaoParceiroIds.Contains(i.Codigo)).ToList();
            if (instrucoesAIncluir.Any())
                _todasAsInstrucaoDeProtestoDoParceiro.Incluir(instrucoesAIncluir);
        }

        private void SalvarRemoverInstrucaoParceiro(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro, List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiroDoBanco)
        {
            if (!instrucoesDoParceiroDoBanco.Any())
                return;

            var instrucaoParceiroIds = instrucoesDoParceiro.Select(x => x.Codigo).ToList();
            // Same rule as SalvarRemover: a stored row whose Codigo is not in the input list is
            // deleted.
            var instrucoesParaRemover = instrucoesDoParceiroDoBanco.Where(i => !instrucaoParceiroIds.Contains(i.Codigo)).ToList();
            if (instrucoesParaRemover.Any())
                _todasAsInstrucaoDeProtestoDoParceiro.Remover(instrucoesParaRemover);
        }
    }
}
