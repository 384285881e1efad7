/*
 * Manages the links between payment forms and means-of-payment types. ObterTodos merges the stored
 * links with the full list of means types, so each configured type appears once even when it has
 * no link. Atualizar takes such a list back and reconciles it with storage by Codigo inside one
 * transaction. ObterTodasAsFormas supplies the payment forms that can be chosen, and a system
 * parameter widens that set.
 */
using System.Linq;
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Parametros;

namespace MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public class ServicoDeVinculoDeFormaPgtoEMeioPgto
    {
        private readonly ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto _todosOsVinculosDeFormaDePagamento;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;

        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IServicoDeParametro _servicoDeParametro;

        public ServicoDeVinculoDeFormaPgtoEMeioPgto(ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto todosOsVinculosDeFormaDePagamento, ITodasAsFormasDePagamento todasAsFormasDePagamento, IControleDeTransacao controleDeTransacao, ITodosOsEnumeradores todosOsEnumeradores, IServicoDeParametro servicoDeParametro)
        {
            _todosOsVinculosDeFormaDePagamento = todosOsVinculosDeFormaDePagamento;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _controleDeTransacao = controleDeTransacao;
            _todosOsEnumeradores = todosOsEnumeradores;
            _servicoDeParametro = servicoDeParametro;
        }

        public List<VinculoDeFormaDePgtoEMeioDePgto> ObterTodos()
        {
            // Zero marks a type with no stored link. Atualizar later treats Codigo 0 as new and
            // inserts it, unless a stored row itself has Codigo 0.
            var codigoVazioSempreSerah = default(int);
            // Stored links with a null or empty form are dropped, so their types show as unlinked.
            var todosOsVinculos = _todosOsVinculosDeFormaDePagamento.ObterTodos()
                                                                    .Where(c => !string.IsNullOrEmpty(c.FormaDePagamento))
                                                                    .ToList();

            var retorno = _todosOsEnumeradores.ObterTodos<TiposDeMeioPagamento>()
                                              .Where(c => c.ID != TiposDeMeioPagamento.NaoConfigurado)
                                              .Select(c =>
                                              {
                                                  // If several stored links share a type, only the
                                                  // first one found is shown.
                                                  var vinculoJaSalvo = todosOsVinculos.FirstOrDefault(x => x.TipoDoMeioPagamento == c.ID);
                                                  // Example: a stored link {Codigo 7, form X, Boleto}
                                                  // yields that same entry for Boleto. A type with no
                                                  // stored link yields {0, empty string, that type}.
                                                  return new VinculoDeFormaDePgtoEMeioDePgto
                                                  {
                                                      Codigo = vinculoJaSalvo?.Codigo ?? codigoVazioSempreSerah,
                                                      FormaDePagamento = vinculoJaSalvo == null ? string.Empty : vinculoJaSalvo.FormaDePagamento,
                                                      TipoDoMeioPagamento = vinculoJaSalvo?.TipoDoMeioPagamento ?? c.ID
                                                  };
                                              })
                                              .ToList();

            return retorno.OrderBy(c => c.TipoDoMeioPagamento).ToList();
        }

        /// <summary>
        /// Diffs by Codigo. With stored codes {3, 5} and incoming {5, 0}, 3 is removed, 0 is added
        /// and 5 is updated.
        /// </summary>
        public void Atualizar(params VinculoDeFormaDePgtoEMeioDePgto[] novosVinculos)
        {
            // A null result from the repository counts as empty storage, so every incoming link is
            // added.
            var bancoDeDados = _todosOsVinculosDeFormaDePagamento.ObterTodos() ?? new List<VinculoDeFormaDePgtoEMeioDePgto>();

            var codigosDoBanco = bancoDeDados.Select(x => x.Codigo).ToList();
            var codigosNovos = novosVinculos.ToList().Select(c => c.Codigo).ToList();

            var novosParaAdicionar = novosVinculos.Where(x => !codigosDoBanco.Contains(x.Codigo)).ToList();
            var antigosParaRemover = bancoDeDados.Where(c => !codigosNovos.Contains(c.Codigo)).ToList();
            var existentesParaAtualizar = novosVinculos.Where(x => codigosDoBanco.Contains(x.Codigo)).ToList();

            // Removals run before inserts and updates. Complete is reached only if all three
            // passes finish without an exception.
            using (var controle = _controleDeTransacao.Crie())
            {
                antigosParaRemover.ForEach(_todosOsVinculosDeFormaDePagamento.Remover);
                novosParaAdicionar.ForEach(_todosOsVinculosDeFormaDePagamento.Incluir);
                existentesParaAtualizar.ForEach(_todosOsVinculosDeFormaDePagamento.Atualizar);

                controle.Complete();
            }
        }

        public List<FormasDePagamento.FormaDePagamento> ObterTodasAsFormas()
        {
            var tipos = new List<MeiosDaFormaDePagamento>
            {
                MeiosDaFormaDePagamento.Boleto
            };

            // Boleto forms are always offered. Transfer forms are added only when this parameter
            // is set.
            if (_servicoDeParametro.Obter().NaoUtilizarFuncionalidadeBoletosSap)
            {
                tipos.Add(MeiosDaFormaDePagamento.Transferencia);
            }

            return _todasAsFormasDePagamento.ObterPor(TiposDaFormaDePagamento.Pagamento, tipos);
        }
    }
}
