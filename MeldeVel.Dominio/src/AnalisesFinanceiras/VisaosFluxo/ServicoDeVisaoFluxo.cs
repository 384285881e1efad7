/*
 * Loads, saves, deletes and duplicates a VisaoFluxo together with eleven child collections, each
 * stored by its own repository and linked to the parent through VisaoFluxoId. Reads go through
 * ObterPor, which can fill the children through PreencherLinhas. Salvar reads the stored copy
 * first. Inside one transaction it either inserts the parent and all children when nothing is
 * stored, or updates the parent only if it changed and replaces every child set by removing the
 * stored rows and inserting the current ones. Remover deletes the children before the parent.
 * Duplicar returns an unsaved copy with its ids zeroed, and PreecherContaFluxoParaSaldo fills the
 * cash accounts from SAP ledger accounts.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
   /// <summary>
   /// Domain service that coordinates the parent repository, the child repositories, the validator
   /// and the transaction factory for one flow view at a time.
   /// </summary>
   public class ServicoDeVisaoFluxo : IServicoDeVisaoFluxo
   {
      /// <summary>
      /// One repository per child collection plus the parent; each child repository is queried,
      /// inserted and removed by parent Id or by the list loaded from storage.
      /// </summary>
      private readonly ITodasAsVisaoFluxo _todasAsVisaoFluxo;
      private readonly ITodasAsVisaoFluxoFilial _todasAsVisaoFluxoFilial;
      private readonly ITodasAsVisaoFluxoCategoriaFinanceira _todasAsVisaoFluxoCategoriaFinanceira;
      private readonly ITodasAsVisaoFluxoContaCaixa _todasAsVisaoFluxoContaCaixa;
      private readonly ITodasAsVisaoFluxoSituacaoBoleto _todasAsVisaoFluxoSituacaoBoleto;
      private readonly ITodosOsVisaoFluxoAgrupamento _todosOsVisaoFluxoAgrupamento;
      private readonly ITodosOsVisaoFluxoItemFluxo _todosOsVisaoFluxoItemFluxo;
      private readonly ITodosOsVisaoFluxoProjeto _todosOsVisaoFluxoProjeto;
      private readonly ITodosOsVisaoFluxoStatusBoleto _todosOsVisaoFluxoStatusBoleto;
      private readonly ITodosOsVisaoFluxoUsuario _todosOsVisaoFluxoUsuario;
      private readonly IControleDeTransacao _controleDeTransacao;
      private readonly IValidator<VisaoFluxo> _validadorDeVisaoFluxo;
      private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;
      private readonly ITodasAsVisaoFluxoContasParaDesconsiderar _todasAsVisaoFluxoContasParaDesconsiderar;
      private readonly ITodosOsVisaoFluxoTipoDeDocumento _todosOsVisaoFluxoTipoDeDocumento;

      public ServicoDeVisaoFluxo(ITodasAsVisaoFluxo todasAsVisaoFluxo,
         ITodasAsVisaoFluxoFilial todasAsVisaoFluxoFilial,
         ITodasAsVisaoFluxoCategoriaFinanceira todasAsVisaoFluxoCategoriaFinanceira,
         ITodasAsVisaoFluxoContaCaixa todasAsVisaoFluxoContaCaixa,
         ITodasAsVisaoFluxoSituacaoBoleto todasAsVisaoFluxoSituacaoBoleto,
         ITodosOsVisaoFluxoAgrupamento todosOsVisaoFluxoAgrupamento,
         ITodosOsVisaoFluxoItemFluxo todosOsVisaoFluxoItemFluxo,
         ITodosOsVisaoFluxoProjeto todosOsVisaoFluxoProjeto,
         ITodosOsVisaoFluxoStatusBoleto todosOsVisaoFluxoStatusBoleto,
         ITodosOsVisaoFluxoUsuario todosOsVisaoFluxoUsuario,
         IControleDeTransacao controleDeTransacao,
         IValidator<VisaoFluxo> validadorDeVisaoFluxo,
         ITodasAsContaContabilDoSap todasAsContaContabilDoSap,
         ITodasAsVisaoFluxoContasParaDesconsiderar todasAsVisaoFluxoContasParaDesconsiderar,
         ITodosOsVisaoFluxoTipoDeDocumento todosOsVisaoFluxoTipoDeDocumento)
      {
         _todasAsVisaoFluxo = todasAsVisaoFluxo;
         _todasAsVisaoFluxoFilial = todasAsVisaoFluxoFilial;
         _todasAsVisaoFluxoCategoriaFinanceira = todasAsVisaoFluxoCategoriaFinanceira;
         _todasAsVisaoFluxoContaCaixa = todasAsVisaoFluxoContaCaixa;
         _todasAsVisaoFluxoSituacaoBoleto = todasAsVisaoFluxoSituacaoBoleto;
         _todosOsVisaoFluxoAgrupamento = todosOsVisaoFluxoAgrupamento;
         _todosOsVisaoFluxoItemFluxo = todosOsVisaoFluxoItemFluxo;
         _todosOsVisaoFluxoProjeto = todosOsVisaoFluxoProjeto;
         _todosOsVisaoFluxoStatusBoleto = todosOsVisaoFluxoStatusBoleto;
         _todosOsVisaoFluxoUsuario = todosOsVisaoFluxoUsuario;
         _controleDeTransacao = controleDeTransacao;
         _validadorDeVisaoFluxo = validadorDeVisaoFluxo;
         _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
         _todasAsVisaoFluxoContasParaDesconsiderar = todasAsVisaoFluxoContasParaDesconsiderar;
         _todosOsVisaoFluxoTipoDeDocumento = todosOsVisaoFluxoTipoDeDocumento;
      }

      /// <summary>
      /// Returns null when the id is not stored, and skips the children in that case. It loads the
      /// children by default, unlike the per-user overload, whose default is false.
      /// </summary>
      public VisaoFluxo ObterPor(int id, bool comLinhas = true)
      {
         VisaoFluxo visaoFluxo = _todasAsVisaoFluxo.ObterPor(id);
         if (!comLinhas || visaoFluxo == null) return visaoFluxo;
         PreencherLinhas(visaoFluxo);
         return visaoFluxo;
      }

      /// <summary>
      /// Overwrites every child collection on the given instance with what is stored for its Id.
      /// Agrupamentos are sorted by Ordem, the index written on save, so the user's group order
      /// survives a reload.
      /// </summary>
      private void PreencherLinhas(VisaoFluxo visaoFluxo)
      {
         visaoFluxo.Filiais = _todasAsVisaoFluxoFilial.ObterPor(visaoFluxo.Id);
         visaoFluxo.CategoriasFinanceira = _todasAsVisaoFluxoCategoriaFinanceira.ObterPor(visaoFluxo.Id);
         visaoFluxo.ContasCaixa = _todasAsVisaoFluxoContaCaixa.ObterPor(visaoFluxo.Id);
         visaoFluxo.SituacoesBoleto = _todasAsVisaoFluxoSituacaoBoleto.ObterPor(visaoFluxo.Id);
         visaoFluxo.Agrupamentos = _todosOsVisaoFluxoAgrupamento.ObterPor(visaoFluxo.Id).OrderBy(x => x.Ordem).ToList();
         visaoFluxo.ItemsFluxo = _todosOsVisaoFluxoItemFluxo.ObterPor(visaoFluxo.Id);
         visaoFluxo.Projetos = _todosOsVisaoFluxoProjeto.ObterPor(visaoFluxo.Id);
         visaoFluxo.StatusBoleto = _todosOsVisaoFluxoStatusBoleto.ObterPor(visaoFluxo.Id);
         visaoFluxo.Usuarios = _todosOsVisaoFluxoUsuario.ObterPor(visaoFluxo.Id);
         visaoFluxo.ContasParaDesconsiderar = _todasAsVisaoFluxoContasParaDesconsiderar.ObterPor(visaoFluxo.Id);
         visaoFluxo.TipoDeDocumentos = _todosOsVisaoFluxoTipoDeDocumento.ObterPor(visaoFluxo.Id);
      }

      /// <summary>
      /// Returns the views of one user, without children by default; with comLinhas true each view
      /// costs eleven more repository calls.
      /// </summary>
      public List<VisaoFluxo> ObterPor(string usuario, bool comLinhas = false)
      {
         var retorno = _todasAsVisaoFluxo.ObterTodosPor(usuario);
         if (comLinhas)
         {
            retorno.ForEach(PreencherLinhas);
         }
         return retorno;
      }

      /// <summary>
      /// The stored copy is loaded with its children before the transaction opens; the update path
      /// needs those lists to know which child rows to delete.
      /// </summary>
      public void Salvar(VisaoFluxo visaoFluxo)
      {
         VisaoFluxo visaoFluxoDoBanco = ObterPor(visaoFluxo.Id);
         using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
         {
            // Exactly one of these two acts: SalvarIncluir returns at once when a stored copy
            // exists, and SalvarAtualizar returns at once when it does not.
            SalvarIncluir(visaoFluxo, visaoFluxoDoBanco);
            SalvarAtualizar(visaoFluxo, visaoFluxoDoBanco);
            // Complete is reached only after both steps; an exception in validation or in any
            // repository call skips it.
            transacao.Complete();
         }
      }

      /// <summary>
      /// Insert path, used only when no stored copy was found. Every child collection must be
      /// non-null here, since Any is called on each one.
      /// </summary>
      private void SalvarIncluir(VisaoFluxo visaoFluxo, VisaoFluxo visaoFluxoDoBanco)
      {
         if (visaoFluxoDoBanco != null) return;
         // Normalizes settings by analysis type before validation: Comparacao forces
         // ConsideraContaCaixaEnum to Não, and AnaliseDetalhada forces a daily interval with
         // SuprimirNivelConta and AgrupaFluxoPor off. Other types keep what the caller sent.
         switch (visaoFluxo.TipoAnaliseEnum)
         {
            case TipoAnaliseFluxoFinanceiroEnum.Comparacao:
               visaoFluxo.ConsideraContaCaixaEnum = ConsiderarContaCaixaFluxoFinanceiroEnum.Não;
               break;

            case TipoAnaliseFluxoFinanceiroEnum.AnaliseDetalhada:
               visaoFluxo.TipoIntervaloEnum = TipoIntervaloFluxoFinanceiroEnum.Diario;
               visaoFluxo.SuprimirNivelConta = false;
               visaoFluxo.AgrupaFluxoPor = false;
               break;
         }

         // Validation runs before any insert, so a rejected view writes nothing.
         _validadorDeVisaoFluxo.ValideParaIncluir(visaoFluxo);
         // The id returned by Incluir is stamped on each child before that child set is inserted;
         // an empty set is skipped.
         int visaoFluxoId = _todasAsVisaoFluxo.Incluir(visaoFluxo);
         if (visaoFluxo.Filiais.Any())
         {
            visaoFluxo.Filiais.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todasAsVisaoFluxoFilial.Incluir(visaoFluxo.Filiais);
         }
         if (visaoFluxo.CategoriasFinanceira.Any())
         {
            visaoFluxo.CategoriasFinanceira.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todasAsVisaoFluxoCategoriaFinanceira.Incluir(visaoFluxo.CategoriasFinanceira);
         }
         if (visaoFluxo.ContasCaixa.Any())
         {
            visaoFluxo.ContasCaixa.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todasAsVisaoFluxoContaCaixa.Incluir(visaoFluxo.ContasCaixa);
         }
         if (visaoFluxo.SituacoesBoleto.Any())
         {
            visaoFluxo.SituacoesBoleto.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todasAsVisaoFluxoSituacaoBoleto.Incluir(visaoFluxo.SituacoesBoleto);
         }
         if (visaoFluxo.Agrupamentos.Any())
         {
            // Groups are renumbered from list position, so three groups get Ordem 0, 1 and 2
            // whatever values they carried; PreencherLinhas sorts by this on the next read.
            int ordem = 0;
            visaoFluxo.Agrupamentos.ForEach(f =>
            {
               f.VisaoFluxoId = visaoFluxoId;
               f.Ordem = ordem;
               ordem++;
            });
            _todosOsVisaoFluxoAgrupamento.Incluir(visaoFluxo.Agrupamentos);
         }
         if (visaoFluxo.ItemsFluxo.Any())
         {
            visaoFluxo.ItemsFluxo.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todosOsVisaoFluxoItemFluxo.Incluir(visaoFluxo.ItemsFluxo);
         }
         if (visaoFluxo.Projetos.Any())
         {
            visaoFluxo.Projetos.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todosOsVisaoFluxoProjeto.Incluir(visaoFluxo.Projetos);
         }
         if (visaoFluxo.StatusBoleto.Any())
         {
            visaoFluxo.StatusBoleto.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
            _todosOsVisaoFluxoStatusBoleto.Incluir(visaoFluxo.StatusBoleto);
         }
         if (visaoFluxo.ContasParaDesconsiderar.Any())
         {
            visaoFluxo.ContasParaDesconsiderar.ForEach(c => c.VisaoFluxoId = visaoFluxoId);
            _todasAsVisaoFluxoContasParaDesconsiderar.Incluir(visaoFluxo.ContasParaDesconsiderar);
         }
         if (visaoFluxo.TipoDeDocumentos.Any())
         {
            visaoFluxo.TipoDeDocumentos.ForEach(c => c.VisaoFluxoId = visaoFluxoId);
            _todosOsVisaoFluxoTipoDeDocumento.Incluir(visaoFluxo.TipoDeDocumentos);
         }
         // Users are handled last, so this early return only skips their insert.
         if (!visaoFluxo.Usuarios.Any()) return;
         visaoFluxo.Usuarios.ForEach(f => f.VisaoFluxoId = visaoFluxoId);
         _todosOsVisaoFluxoUsuario.Incluir(visaoFluxo.Usuarios);
      }

      /// <summary>
      /// Update path, used only when a stored copy exists. The same normalization as on insert runs
      /// first, so a forced value that differs from the stored one counts as a change.
      /// </summary>
      private void SalvarAtualizar(VisaoFluxo visaoFluxo, VisaoFluxo visaoFluxoDoBanco)
      {
         if (visaoFluxoDoBanco == null) return;

         switch (visaoFluxo.TipoAnaliseEnum)
         {
            case TipoAnaliseFluxoFinanceiroEnum.Comparacao:
               visaoFluxo.ConsideraContaCaixaEnum = ConsiderarContaCaixaFluxoFinanceiroEnum.Não;
               break;

            case TipoAnaliseFluxoFinanceiroEnum.AnaliseDetalhada:
               visaoFluxo.TipoIntervaloEnum = TipoIntervaloFluxoFinanceiroEnum.Diario;
               visaoFluxo.SuprimirNivelConta = false;
               visaoFluxo.AgrupaFluxoPor = false;
               break;
         }

         // The parent row is validated and written only when the comparison against the stored
         // copy finds a difference; the child sets below are replaced whether or not it does.
         bool houveMudanca = !visaoFluxo.PublicInstancePropertiesEqual(visaoFluxoDoBanco);
         if (houveMudanca)
         {
            _validadorDeVisaoFluxo.ValideParaAtualizar(visaoFluxo);
            _todasAsVisaoFluxo.Atualizar(visaoFluxo);
         }

         // Each child set is replaced, not merged: the rows loaded from storage are removed, then
         // the current list is inserted under the stored Id. Rows the user dropped therefore
         // disappear, and an empty current list leaves the set empty.
         _todasAsVisaoFluxoFilial.Remover(visaoFluxoDoBanco.Filiais);
         if (visaoFluxo.Filiais.Any())
         {
            visaoFluxo.Filiais.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todasAsVisaoFluxoFilial.Incluir(visaoFluxo.Filiais);
         }
         _todasAsVisaoFluxoCategoriaFinanceira.Remover(visaoFluxoDoBanco.CategoriasFinanceira);
         if (visaoFluxo.CategoriasFinanceira.Any())
         {
            visaoFluxo.CategoriasFinanceira.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todasAsVisaoFluxoCategoriaFinanceira.Incluir(visaoFluxo.CategoriasFinanceira);
         }
         _todasAsVisaoFluxoContaCaixa.Remover(visaoFluxoDoBanco.ContasCaixa);
         if (visaoFluxo.ContasCaixa.Any())
         {
            visaoFluxo.ContasCaixa.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todasAsVisaoFluxoContaCaixa.Incluir(visaoFluxo.ContasCaixa);
         }
         _todasAsVisaoFluxoSituacaoBoleto.Remover(visaoFluxoDoBanco.SituacoesBoleto);
         if (visaoFluxo.SituacoesBoleto.Any())
         {
            visaoFluxo.SituacoesBoleto.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todasAsVisaoFluxoSituacaoBoleto.Incluir(visaoFluxo.SituacoesBoleto);
         }
         _todosOsVisaoFluxoAgrupamento.Remover(visaoFluxoDoBanco.Agrupamentos);
         if (visaoFluxo.Agrupamentos.Any())
         {
            // Same renumbering as on insert, so a reordered list is stored as 0, 1, 2 in its new
            // order.
            int ordem = 0;
            visaoFluxo.Agrupamentos.ForEach(f =>
            {
               f.VisaoFluxoId = visaoFluxoDoBanco.Id;
               f.Ordem = ordem;
               ordem++;
            });
            _todosOsVisaoFluxoAgrupamento.Incluir(visaoFluxo.Agrupamentos);
         }
         _todosOsVisaoFluxoItemFluxo.Remover(visaoFluxoDoBanco.ItemsFluxo);
         if (visaoFluxo.ItemsFluxo.Any())
         {
            visaoFluxo.ItemsFluxo.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todosOsVisaoFluxoItemFluxo.Incluir(visaoFluxo.ItemsFluxo);
         }
         _todosOsVisaoFluxoProjeto.Remover(visaoFluxoDoBanco.Projetos);
         if (visaoFluxo.Projetos.Any())
         {
            visaoFluxo.Projetos.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todosOsVisaoFluxoProjeto.Incluir(visaoFluxo.Projetos);
         }
         _todosOsVisaoFluxoStatusBoleto.Remover(visaoFluxoDoBanco.StatusBoleto);
         if (visaoFluxo.StatusBoleto.Any())
         {
            visaoFluxo.StatusBoleto.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todosOsVisaoFluxoStatusBoleto.Incluir(visaoFluxo.StatusBoleto);
         }
         _todasAsVisaoFluxoContasParaDesconsiderar.Remover(visaoFluxoDoBanco.ContasParaDesconsiderar);
         if (visaoFluxo.ContasParaDesconsiderar.Any())
         {
            visaoFluxo.ContasParaDesconsiderar.ForEach(c => c.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todasAsVisaoFluxoContasParaDesconsiderar.Incluir(visaoFluxo.ContasParaDesconsiderar);
         }
         _todosOsVisaoFluxoTipoDeDocumento.Remover(visaoFluxoDoBanco.TipoDeDocumentos);
         if (visaoFluxo.TipoDeDocumentos.Any())
         {
            visaoFluxo.TipoDeDocumentos.ForEach(c => c.VisaoFluxoId = visaoFluxoDoBanco.Id);
            _todosOsVisaoFluxoTipoDeDocumento.Incluir(visaoFluxo.TipoDeDocumentos);
         }
         // Users are handled last, and the early return after their removal leaves the set empty
         // when none are sent.
         _todosOsVisaoFluxoUsuario.Remover(visaoFluxoDoBanco.Usuarios);
         if (!visaoFluxo.Usuarios.Any()) return;
         visaoFluxo.Usuarios.ForEach(f => f.VisaoFluxoId = visaoFluxoDoBanco.Id);
         _todosOsVisaoFluxoUsuario.Incluir(visaoFluxo.Usuarios);
      }

      /// <summary>
      /// Reloads the view with its children so the stored child rows can be deleted. An id with no
      /// stored view gives null here, and the first Remover call below then throws.
      /// </summary>
      public void Remover(VisaoFluxo visaoFluxo)
      {
         VisaoFluxo visaoFluxoDoBanco = ObterPor(visaoFluxo.Id);
         using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
         {
            // Children are removed before the parent row, all inside one transaction that is
            // completed only after the parent is removed.
            _todasAsVisaoFluxoFilial.Remover(visaoFluxoDoBanco.Filiais);
            _todasAsVisaoFluxoCategoriaFinanceira.Remover(visaoFluxoDoBanco.CategoriasFinanceira);
            _todasAsVisaoFluxoContaCaixa.Remover(visaoFluxoDoBanco.ContasCaixa);
            _todasAsVisaoFluxoSituacaoBoleto.Remover(visaoFluxoDoBanco.SituacoesBoleto);
            _todosOsVisaoFluxoAgrupamento.Remover(visaoFluxoDoBanco.Agrupamentos);
            _todosOsVisaoFluxoItemFluxo.Remover(visaoFluxoDoBanco.ItemsFluxo);
            _todosOsVisaoFluxoProjeto.Remover(visaoFluxoDoBanco.Projetos);
            _todosOsVisaoFluxoStatusBoleto.Remover(visaoFluxoDoBanco.StatusBoleto);
            _todosOsVisaoFluxoUsuario.Remover(visaoFluxoDoBanco.Usuarios);
            _todasAsVisaoFluxoContasParaDesconsiderar.Remover(visaoFluxoDoBanco.ContasParaDesconsiderar);
            _todosOsVisaoFluxoTipoDeDocumento.Remover(visaoFluxoDoBanco.TipoDeDocumentos);
            // The parent is removed through the object passed in, while the children came from the
            // reloaded copy.
            _todasAsVisaoFluxo.Remover(visaoFluxo);
            transacao.Complete();
         }
      }

      /// <summary>
      /// Reloads the view by Id, so unsaved edits on the passed object are not copied. The copy is
      /// returned, not stored; its Id and every child's Id and VisaoFluxoId are zeroed so a later
      /// save treats it as new.
      /// </summary>
      public VisaoFluxo Duplicar(VisaoFluxo visaoFluxo)
      {
         visaoFluxo = ObterPor(visaoFluxo.Id);
         VisaoFluxo visaoFluxoDuplicada = visaoFluxo.Copy2();
         visaoFluxoDuplicada.Id = 0;
         // A view named "Mensal" becomes "Mensal - Copia"; copying it again gives "Mensal - Copia
         // - Copia".
         visaoFluxoDuplicada.Descricao = visaoFluxoDuplicada.Descricao + " - Copia";
         // Each of the eleven child collections of the copy is cleared of its ids in turn.
         visaoFluxoDuplicada.Usuarios.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.Agrupamentos.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.Filiais.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.ContasCaixa.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.CategoriasFinanceira.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.ItemsFluxo.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.StatusBoleto.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.SituacoesBoleto.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.Projetos.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.ContasParaDesconsiderar.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         visaoFluxoDuplicada.TipoDeDocumentos.ForEach(f =>
         {
            f.VisaoFluxoId = 0;
            f.Id = 0;
         });
         return visaoFluxoDuplicada;
      }

      /// <summary>
      /// Fills ContasCaixa from ledger accounts when the view is set to consider cash accounts but
      /// has no explicit selection to honour.
      /// </summary>
      public void PreecherContaFluxoParaSaldo(VisaoFluxo visaoFluxo)
      {
         var consideraSaldoList = new List<ConsiderarContaCaixaFluxoFinanceiroEnum>()
                                  {
                                     ConsiderarContaCaixaFluxoFinanceiroEnum.NaoInformado,
                                     ConsiderarContaCaixaFluxoFinanceiroEnum.Não
                                  };
         // Nothing changes when ConsideraContaCaixaEnum is NaoInformado or Não.
         if (consideraSaldoList.Contains(visaoFluxo.ConsideraContaCaixaEnum)) return;
         // A view that filters by cash account and already lists some keeps its own list.
         if (visaoFluxo.FiltrarPorContaCaixa && visaoFluxo.ContasCaixa.Any()) return;

         // The account lookup is scoped to the view's branches; with no branches an empty id list
         // is passed.
         var filiais = visaoFluxo.Filiais.Select(x => x.FilialId).ToList();
         // Only accounts whose RelevanteNoFluxoDeCaixa flag equals the string "Y" are kept.
         var fluxosContasContabeis = _todasAsContaContabilDoSap.ObterPorFilial(filiais, null)
                                                               .Where(x => x.RelevanteNoFluxoDeCaixa == "Y");
         // Replaces any previous ContasCaixa list. Each kept account yields exactly one
         // VisaoFluxoContaCaixa, so five flagged accounts give five entries. Only the code and
         // name are set, leaving Id and VisaoFluxoId at their defaults until a save stamps them.
         visaoFluxo.ContasCaixa = fluxosContasContabeis
                                  .SelectMany(c => new List<VisaoFluxoContaCaixa>
                                                   {
                                                      new VisaoFluxoContaCaixa
                                                      {
                                                         ContaContabil = c.Codigo,
                                                         ContaContabilNome = c.Nome
                                                      }
                                                   })
                                  .ToList();
      }
   }
}
