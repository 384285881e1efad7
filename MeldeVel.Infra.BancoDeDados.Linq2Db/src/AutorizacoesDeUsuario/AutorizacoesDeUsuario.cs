/*
 * Checks whether the connected SAP user may read or write a given permission, and registers a tree
 * of permission nodes in the company's user permission tree. Two IPermissao implementations share
 * the same check. Permissao writes nodes through the SAPbobsCOM company object, and PermissaoSl
 * sends them as JSON through the Service Layer. Both read users, user and group authorizations,
 * and existing tree nodes through injected repositories. The tree walk handles a node before its
 * children and sets each child's PaiId to its parent's Id before recursing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using B1SLayer;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario
{
    public class Permissao : IPermissao
    {
        readonly IUsuarioConectado _usuarioDoSapConectado;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        readonly IControleDeTransacao _controleDeTransacao;
        readonly ITodasAsAutorizacaoDeUsuario _todasAsAutorizacaoDeUsuario;
        readonly ITodosGrupoDoUsuario _todosGrupoDoUsuario;
        private readonly ITodasAsAutorizacaoDoGrupo _todasAsAutorizacaoDoGrupo;
        private readonly ITodosSboVersion _sboVersion;
        readonly ITodasAsArvoreAutorizacaoDeUsuario _todasAsArvoreAutorizacaoDeUsuario;
        readonly ITodosOsUsuariosSbo _todosOsUsuariosSbo;

        public Permissao(IUsuarioConectado usuarioDoSapConectado,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao, 
          ITodasAsAutorizacaoDeUsuario todasAsAutorizacaoDeUsuario,
            ITodosGrupoDoUsuario todosGrupoDoUsuario,
            ITodasAsAutorizacaoDoGrupo todasAsAutorizacaoDoGrupo,
            ITodosSboVersion sboVersion,
            ITodasAsArvoreAutorizacaoDeUsuario todasAsArvoreAutorizacaoDeUsuario,
            ITodosOsUsuariosSbo todosOsUsuariosSbo)
        {
            _usuarioDoSapConectado = usuarioDoSapConectado;
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _todasAsAutorizacaoDeUsuario = todasAsAutorizacaoDeUsuario;
            _todosGrupoDoUsuario = todosGrupoDoUsuario;
            _todasAsAutorizacaoDoGrupo = todasAsAutorizacaoDoGrupo;
            _sboVersion = sboVersion;
            _todasAsArvoreAutorizacaoDeUsuario = todasAsArvoreAutorizacaoDeUsuario;
            _todosOsUsuariosSbo = todosOsUsuariosSbo;
        }

        /// <summary>
        /// Returns true when the connected user holds the requested access to permissaoId;
        /// otherwise it returns false, or throws when geraExcessao is true.
        /// </summary>
        public bool TemPermisssao(string permissaoId, TipoDePermissaoEnum permissaoRequerida, bool geraExcessao = true)
        {
            // The connected user's UserName is used as the code for the lookup, and the result is
            // used without a null check, so the user must resolve to a record.
            var usuarioSbo = _todosOsUsuariosSbo.ObterPorCodigo(_usuarioDoSapConectado.UserName);
            // A Master user skips all authorization lookups and is always allowed.
            if (usuarioSbo.Master) return true;

            var autorizacao = _todasAsAutorizacaoDeUsuario.ObterPor(usuarioSbo.Codigo, permissaoId);

            var rtn = false;

            // With no user-level row, rtn stays false and the group check below decides.
            if (autorizacao != null)
            {
                switch (permissaoRequerida)
                {
                    // Write access is granted only by an explicit Escrita entry.
                    case TipoDePermissaoEnum.Escrita:
                        rtn = autorizacao.TipoPermissaoEnum == TipoDePermissaoEnum.Escrita;
                        break;
                    // Read access is granted by any entry except SemPermissao, so a user holding
                    // Escrita also passes a Leitura check. Any requested type other than Escrita
                    // or Leitura leaves rtn false.
                    case TipoDePermissaoEnum.Leitura:
                        rtn = autorizacao.TipoPermissaoEnum != TipoDePermissaoEnum.SemPermissao;
                        break;
                }
            }

            // A user-level denial, including an explicit SemPermissao, does not block the group.
            // For example, a user with Leitura who asks for Escrita can still pass if the group
            // holds Escrita. Groups are consulted only when EqualOrMoreThenSap91Pl04 holds.
            if (!rtn && _sboVersion.EqualOrMoreThenSap91Pl04())
            {
                var grupoDoUsuario = _todosGrupoDoUsuario.ObterPor(usuarioSbo.Codigo);
                if (grupoDoUsuario != null)
                {
                    var autorizacaoDoGrupo = _todasAsAutorizacaoDoGrupo.ObterPor(grupoDoUsuario.GrupoId, permissaoId);
                    if (autorizacaoDoGrupo != null)
                    {
                        switch (permissaoRequerida)
                        {
                            case TipoDePermissaoEnum.Escrita:
                                rtn = autorizacaoDoGrupo.TipoPermissaoEnum == TipoDePermissaoEnum.Escrita;
                                break;
                            case TipoDePermissaoEnum.Leitura:
                                rtn = autorizacaoDoGrupo.TipoPermissaoEnum != TipoDePermissaoEnum.SemPermissao;
                                break;
                        }
                    }
                }
            }

            // Both operands are evaluated here. The exception fires only when access was denied
            // and the caller asked for it.
            if (!rtn & geraExcessao) throw new Exception("Usuário não tem permissão para acessar esse recurso !");

            return rtn;
        }

        /// <summary>
        /// Public entry point that wraps a single root node in a list so the recursive overload can
        /// walk it.
        /// </summary>
        public void VerificaSeHaNovaPermissao(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            VerificaSeHaNovaPermissao(new List<ArvoreAutorizacaoDeUsuario> { autorizacaoDeUsuario });
        }

        /// <summary>
        /// Depth-first walk that creates missing nodes and renames existing ones whose Nome
        /// differs. Other fields of an existing node are left as they are.
        /// </summary>
        void VerificaSeHaNovaPermissao(List<ArvoreAutorizacaoDeUsuario> autorizacoesDeUsuario)
        {
            foreach (var autorizacaoDeUsuario in autorizacoesDeUsuario)
            {
                var existe = _todasAsArvoreAutorizacaoDeUsuario.ObterPor(autorizacaoDeUsuario.Id);

                if (existe == null)
                {
                    Incluir(autorizacaoDeUsuario);
                }

                // The static Equals compares the two names without throwing on nulls. A node
                // created on this pass has a null existe, so it is never renamed.
                if (existe != null && !Equals(existe.Nome, autorizacaoDeUsuario.Nome))
                {
                    AtualizarNome(autorizacaoDeUsuario);
                }

                if (!autorizacaoDeUsuario.RamosFilhos.Any()) continue;

                // Children get their PaiId only here. This happens after the parent was created,
                // so each child's ParentID names a node that has already been written.
                autorizacaoDeUsuario.RamosFilhos.ForEach(a => a.PaiId = autorizacaoDeUsuario.Id);
                VerificaSeHaNovaPermissao(autorizacaoDeUsuario.RamosFilhos);
            }
        }

        /// <summary>
        /// Adds one node to the permission tree through the SAPbobsCOM UserPermissionTree business
        /// object.
        /// </summary>
        void Incluir(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            // Names are limited to 64 characters: 64 passes and 65 throws, before any SAP object
            // is touched.
            if (autorizacaoDeUsuario.Nome.Length > 64)
            {
                var msg1 = "A autorização [" + autorizacaoDeUsuario.Id + "-" + autorizacaoDeUsuario.Nome + "] tem mais que 64 caracteres.";
                throw new Exception(msg1);
            }

            // The company object comes from the transaction control, keyed by the connected
            // company and user.
            var company = _controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioDoSapConectado);
            var userPermissionTree =
                company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oUserPermissionTree) as SAPbobsCOM.UserPermissionTree;

            // If the business object cannot be obtained as a UserPermissionTree, the node is
            // skipped silently, without an error.
            if (userPermissionTree == null) return;
            userPermissionTree.PermissionID = autorizacaoDeUsuario.Id;
            userPermissionTree.ParentID = autorizacaoDeUsuario.PaiId;
            userPermissionTree.Name = autorizacaoDeUsuario.Nome;
            userPermissionTree.IsItem = autorizacaoDeUsuario.EhUmItem ? SAPbobsCOM.BoYesNoEnum.tYES : SAPbobsCOM.BoYesNoEnum.tNO;
            // The numeric Opcao value is cast straight to BoUPTOptions, so the stored number must
            // match that enum.
            userPermissionTree.Options = (SAPbobsCOM.BoUPTOptions)autorizacaoDeUsuario.Opcao;

            // Add returns 0 on success. The doubled braces survive interpolation as literal {0}
            // and {1}, which Fmt receives together with the company's last error code and
            // description.
            if (userPermissionTree.Add() != 0)
                throw new Exception(
                    $"Erro ao tentar adicionar a autorização [{autorizacaoDeUsuario.Id} {autorizacaoDeUsuario.Nome}] :\n{{0}} - {{1}}"
                        .Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
        }

        /// <summary>
        /// Loads the existing node by key and updates only its Name.
        /// </summary>
        void AtualizarNome(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            var company = _controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioDoSapConectado);
            var userPermissionTree =
                company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oUserPermissionTree) as SAPbobsCOM.UserPermissionTree;

            // A node that GetByKey cannot find is skipped quietly rather than reported.
            if (userPermissionTree != null && !userPermissionTree.GetByKey(autorizacaoDeUsuario.Id)) return;

            if (userPermissionTree == null) return;
            userPermissionTree.Name = autorizacaoDeUsuario.Nome;

            // A non-zero result from Update is raised with the same error code and description
            // format used by Incluir.
            if (userPermissionTree.Update() != 0)
                throw new Exception(
                    $"Erro ao tentar atualizar a autorização [{autorizacaoDeUsuario.Id} {autorizacaoDeUsuario.Nome}] :\n{{0}} - {{1}}"
                        .Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
        }
    }

    /// <summary>
    /// Same permission check and tree walk as Permissao, but nodes are created and renamed through
    /// Service Layer requests instead of SAPbobsCOM.
    /// </summary>
    public class PermissaoSl : IPermissao
    {
        readonly IUsuarioConectado _usuarioDoSapConectado;
        readonly ITodasAsAutorizacaoDeUsuario _todasAsAutorizacaoDeUsuario;
        readonly ITodosGrupoDoUsuario _todosGrupoDoUsuario;
        private readonly ITodasAsAutorizacaoDoGrupo _todasAsAutorizacaoDoGrupo;
        private readonly ITodosSboVersion _sboVersion;
        readonly ITodasAsArvoreAutorizacaoDeUsuario _todasAsArvoreAutorizacaoDeUsuario;
        readonly ITodosOsUsuariosSbo _todosOsUsuariosSbo;
        private readonly IServiceLayerApi _serviceLayerApi;

        public PermissaoSl(IUsuarioConectado usuarioDoSapConectado,
            ITodasAsAutorizacaoDeUsuario todasAsAutorizacaoDeUsuario,
            ITodosGrupoDoUsuario todosGrupoDoUsuario,
            ITodasAsAutorizacaoDoGrupo todasAsAutorizacaoDoGrupo,
            ITodosSboVersion sboVersion,
            ITodasAsArvoreAutorizacaoDeUsuario todasAsArvoreAutorizacaoDeUsuario,
            ITodosOsUsuariosSbo todosOsUsuariosSbo,
            IServiceLayerApi serviceLayerApi)
        {
            _usuarioDoSapConectado = usuarioDoSapConectado;
            _todasAsAutorizacaoDeUsuario = todasAsAutorizacaoDeUsuario;
            _todosGrupoDoUsuario = todosGrupoDoUsuario;
            _todasAsAutorizacaoDoGrupo = todasAsAutorizacaoDoGrupo;
            _sboVersion = sboVersion;
            _todasAsArvoreAutorizacaoDeUsuario = todasAsArvoreAutorizacaoDeUsuario;
            _todosOsUsuariosSbo = todosOsUsuariosSbo;
            _serviceLayerApi = serviceLayerApi;
        }

        public bool TemPermisssao(string permissaoId, TipoDePermissaoEnum permissaoRequerida, bool geraExcessao = true)
        {
            var usuarioSbo = _todosOsUsuariosSbo.ObterPorCodigo(_usuarioDoSapConectado.UserName);
            if (usuarioSbo.Master) return true;

            var autorizacao = _todasAsAutorizacaoDeUsuario.ObterPor(usuarioSbo.Codigo, permissaoId);

            var rtn = false;

            if (autorizacao != null)
            {
                switch (permissaoRequerida)
                {
                    case TipoDePermissaoEnum.Escrita:
                        rtn = autorizacao.TipoPermissaoEnum == TipoDePermissaoEnum.Escrita;
                        break;
                    case TipoDePermissaoEnum.Leitura:
                        rtn = autorizacao.TipoPermissaoEnum != TipoDePermissaoEnum.SemPermissao;
                        break;
                }
            }

            // As in Permissao, the group authorization is checked only after the user-level check
            // fails and only when EqualOrMoreThenSap91Pl04 holds.
            if (!rtn && _sboVersion.EqualOrMoreThenSap91Pl04())
            {
                var grupoDoUsuario = _todosGrupoDoUsuario.ObterPor(usuarioSbo.Codigo);
                if (grupoDoUsuario != null)
                {
                    var autorizacaoDoGrupo = _todasAsAutorizacaoDoGrupo.ObterPor(grupoDoUsuario.GrupoId, permissaoId);
                    if (autorizacaoDoGrupo != null)
                    {
                        switch (permissaoRequerida)
                        {
                            case TipoDePermissaoEnum.Escrita:
                                rtn = autorizacaoDoGrupo.TipoPermissaoEnum == TipoDePermissaoEnum.Escrita;
                                break;
                            case TipoDePermissaoEnum.Leitura:
                                rtn = autorizacaoDoGrupo.TipoPermissaoEnum != TipoDePermissaoEnum.SemPermissao;
                                break;
                        }
                    }
                }
            }

            if (!rtn & geraExcessao) throw new Exception("Usuário não tem permissão para acessar esse recurso !");

            return rtn;
        }

        public void VerificaSeHaNovaPermissao(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            VerificaSeHaNovaPermissao(new List<ArvoreAutorizacaoDeUsuario> { autorizacaoDeUsuario });
        }

        /// <summary>
        /// Depth-first walk identical to Permissao's: a missing node is posted, a node with a
        /// different Nome is patched, and children get PaiId before recursion.
        /// </summary>
        void VerificaSeHaNovaPermissao(List<ArvoreAutorizacaoDeUsuario> autorizacoesDeUsuario)
        {
            foreach (var autorizacaoDeUsuario in autorizacoesDeUsuario)
            {
                var existe = _todasAsArvoreAutorizacaoDeUsuario.ObterPor(autorizacaoDeUsuario.Id);

                if (existe == null)
                {
                    Incluir(autorizacaoDeUsuario);
                }

                if (existe != null && !Equals(existe.Nome, autorizacaoDeUsuario.Nome))
                {
                    AtualizarNome(autorizacaoDeUsuario);
                }

                if (!autorizacaoDeUsuario.RamosFilhos.Any()) continue;

                autorizacaoDeUsuario.RamosFilhos.ForEach(a => a.PaiId = autorizacaoDeUsuario.Id);
                VerificaSeHaNovaPermissao(autorizacaoDeUsuario.RamosFilhos);
            }
        }

        private void Incluir(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            // This check sits outside the try, so its message reaches the caller unwrapped.
            if (autorizacaoDeUsuario.Nome.Length > 64)
            {
                var msg1 = "A autorização [" + autorizacaoDeUsuario.Id + "-" + autorizacaoDeUsuario.Nome + "] tem mais que 64 caracteres.";
                throw new Exception(msg1);
            }

            try
            {
                var json = new JsonObject();
                json.AddNew("PermissionID", autorizacaoDeUsuario.Id);
                json.AddNew("ParentID", autorizacaoDeUsuario.PaiId);
                json.AddNew("Name", autorizacaoDeUsuario.Nome);
                // The Service Layer receives IsItem as the strings "tYES" or "tNO" rather than an
                // enum value.
                json.AddNew("IsItem", autorizacaoDeUsuario.EhUmItem ? "tYES" : "tNO");
                // Options comes from OpcaoEnum through ObterOpcao, not from the numeric Opcao that
                // Permissao casts.
                json.AddNew("Options", ObterOpcao(autorizacaoDeUsuario.OpcaoEnum));

                // The request posts to the UserPermissionTree entity set, and Wait blocks until
                // the asynchronous call finishes.
                var sl = _serviceLayerApi.ObterServiceLayer(null);
                var request = sl.Request("UserPermissionTree");
                var task = request.PostAsync(json);
                task.Wait();
            }
            catch (Exception exception)
            {
                // Any failure, including one raised through Wait, is rethrown as a plain
                // Exception. It carries only the message text plus the node's Id and Nome, and the
                // original is not attached as an inner exception.
                var msg = "Erro [" + exception.Message + "],ao tentar adicionar a autorização [" + autorizacaoDeUsuario.Id + " " + autorizacaoDeUsuario.Nome + "]";
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Maps Sim to "bou_FullNone" and Leitura to "bou_FullReadNone".
        /// </summary>
        private string ObterOpcao(TipoDeOpcaoEnum opcao)
        {
            switch (opcao)
            {
                case TipoDeOpcaoEnum.Sim:
                    return "bou_FullNone";
                case TipoDeOpcaoEnum.Leitura:
                    return "bou_FullReadNone";

            }

            // Any other option yields an empty string, which is sent as is in the Options field.
            return string.Empty;
        }

        /// <summary>
        /// Re-reads the node from the database and, if it exists, patches only its Name.
        /// </summary>
        void AtualizarNome(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario)
        {
            var todasAsArvoreAutorizacaoDeUsuario = _todasAsArvoreAutorizacaoDeUsuario.ObterPor(autorizacaoDeUsuario.Id);

            if (todasAsArvoreAutorizacaoDeUsuario == null) return;

            try
            {

                var json = new JsonObject();
                json.AddNew("Name", autorizacaoDeUsuario.Nome);

                var sl = _serviceLayerApi.ObterServiceLayer(null);
                // The Id is embedded in single quotes as the entity key, for example
                // UserPermissionTree('abc').
                var request = sl.Request($"UserPermissionTree('{autorizacaoDeUsuario.Id}')");
                var task = request.PatchAsync(json);
                task.Wait();
            }
            catch (Exception exception)
            {
                var msg = "Erro [" + exception.Message + "],ao tentar atualizar a autorização [" + autorizacaoDeUsuario.Id + " " + autorizacaoDeUsuario.Nome + "]";
                throw new Exception(msg);
            }
        }
    }
}
