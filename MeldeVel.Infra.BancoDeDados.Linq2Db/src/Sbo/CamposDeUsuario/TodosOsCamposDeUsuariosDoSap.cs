/*
 * Reads user field metadata from the CUFD table through the base repository, and checks whether
 * user fields and user tables already exist. Missing ones are created through SAPbobsCOM metadata
 * objects. Existence checks run as queries on the company database, while creation uses a company
 * taken from a transaction control that is completed only after the adds in it succeed. The public
 * Incluir resolves the target company with ConverteParaEmpresaDoSapConectada, skips fields that
 * ExisteCampo finds, and passes the rest down to the overload that fills and adds one
 * UserFieldsMD. Failures reported by the metadata objects are raised as exceptions carrying the
 * returned error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario
{
    public class TodosOsCamposDeUsuariosDoSap : Repositorio<CampoDeUsuarioDoSap>, ITodosOsCamposDeUsuariosDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;

        public TodosOsCamposDeUsuariosDoSap(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// Type, SubType, ValoresValidos, LinkedTo and TabelaDeUsuario are not read from the table;
        /// they are used only when a field is created.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<CampoDeUsuarioDoSap>()
                .HasTableName("CUFD")
                .Ignore(c => c.Type)
                .Ignore(c => c.SubType)
                .Ignore(c => c.ValoresValidos)
                .Ignore(c => c.LinkedTo)
                .Ignore(c => c.TabelaDeUsuario);
        }

        public List<CampoDeUsuarioDoSap> ObterTodos(IEmpresaLogada empresa, params string[] tabelas)
        {
            // An empty table list means no filter, so every field of the company database is
            // returned.
            if (!tabelas.Any())
                return base.ObterTodos(empresa.CompanyDb);

            return ObterPor(empresa.CompanyDb, c => tabelas.Contains(c.TableID));
        }

        public bool ExisteCampo(IEmpresaLogada empresa, string tabela, string nomeDoCampo)
        {
            // AliasID is compared without the U_ prefix, so U_Status and Status find the same
            // field. The alias match ignores case, while TableID must match exactly.
            var campoSemPrefixo = nomeDoCampo.StartsWith("U_") ? nomeDoCampo.Substring(2, nomeDoCampo.Length - 2) : nomeDoCampo;

            return ExecutarComBancoETabela(empresa.CompanyDb, (db, tab) =>
            {
                var achou = tab.Count(x => x.TableID.Equals(tabela) && x.AliasID.ToUpper() == campoSemPrefixo.ToUpper()) > 0;
                
                return achou;
            });
        }

        private void Incluir(IEmpresaDoSapConectada empresaDoSapConectada, params CampoDeUsuarioDoSap[] campoDeUsuarioDoSap)
        {
            // All fields are added under one transaction control, and if any add throws, Complete
            // is never reached.
            using (var controle = _controleDeTransacao.Crie())
            {
                var sboCompany = controle.Company<ICompany>(empresaDoSapConectada, _usuarioConectado);
                foreach (var item in campoDeUsuarioDoSap)
                {
                    if (!ExisteCampo(empresaDoSapConectada, item.TableID, item.AliasID))
                        Incluir(sboCompany, item);
                }

                controle.Complete();
            }
        }

        public bool ExisteCampos(IEmpresaLocal empresaLocal, CampoDeUsuarioDoSap camposDeUsuarioDoSap)
        {
            // Uses the given local company's database, or the connected company's database when
            // none is given.
            var banco = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            var aliasSemPrefixo = camposDeUsuarioDoSap.AliasID.StartsWith("U_") ? camposDeUsuarioDoSap.AliasID.Substring(2) : camposDeUsuarioDoSap.AliasID;
            // For user tables, the TableID is looked up with a leading @.
            return ExecutarComBancoETabela(banco, (db, tab) => tab.Any(x => x.TableID.Equals(camposDeUsuarioDoSap.TabelaDeUsuario ? $"@{camposDeUsuarioDoSap.TableID}" : camposDeUsuarioDoSap.TableID) && x.AliasID.ToUpper() == aliasSemPrefixo.ToUpper()));
        }

        public void Incluir(EmpresaLocal empresaLocal = null, params CampoDeUsuarioDoSap[] camposDeUsuarioDoSap)
        {
            var empresaDoSapConectada = ConverteParaEmpresaDoSapConectada(empresaLocal);

            foreach (var item in camposDeUsuarioDoSap)
            {
                // User tables are checked under their @-prefixed name; for example, TableID X with
                // TabelaDeUsuario set is searched as @X.
                var tabela = item.TabelaDeUsuario ? $"@{item.TableID}" : item.TableID;
               
                // The existence check uses the same company in which the field is created.
                if (!ExisteCampo(empresaDoSapConectada, tabela, item.AliasID))
                    Incluir(empresaDoSapConectada, item);
            }
        }

        public void CriarTabelaUsuario(string nomeDaTabela, string descricaoDaTabela, EmpresaLocal empresaLocal = null)
        {
            // Returns without creating anything when a table with this name already exists.
            if (ExisteTabelaDeUsuario(nomeDaTabela, empresaLocal))
                return;

            using (var controle = _controleDeTransacao.Crie())
            {
                var company = controle.Company<ICompany>(ConverteParaEmpresaDoSapConectada(empresaLocal), _usuarioConectado);
                var oUserTable = (UserTablesMD)company.GetBusinessObject(BoObjectTypes.oUserTables);

                oUserTable.TableName = nomeDaTabela;
                oUserTable.TableDescription = descricaoDaTabela;

                var retornoCodigo = oUserTable.Add();
                // Add returns 0 on success; only then is the transaction completed and the
                // metadata object released.
                if (retornoCodigo == 0)
                {
                    controle.Complete();
                    oUserTable.ReleaseCom();
                    return;
                }

                // On failure the last error message is thrown, and the transaction control is
                // disposed without Complete.
                company.GetLastError(out retornoCodigo, out var retornoMensagem);
                throw new Exception(retornoMensagem);
            }
        }

        public bool ExisteTabelaDeUsuario(string nomeDaTabela, EmpresaLocal empresaLocal = null)
        {
            // Names are compared without the @ prefix and ignoring case, so @Abc and ABC match the
            // same entry.
            var nomeTabelaSemPrefixo = nomeDaTabela.StartsWith("@") ? nomeDaTabela.Substring(1, nomeDaTabela.Length - 1) : nomeDaTabela;

            var banco = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            return ExecutarComBancoETabela(banco, (db, tab) =>
            {
                // All user table names are read, and the filtering then happens in memory.
                var r = db.Query<Tabela>("SELECT \"TableName\" FROM OUTB").Where(b => b.TableName.ToUpper() == nomeTabelaSemPrefixo.ToUpper()).ToList();
                return r.Count > 0;
            });
        }

        private IEmpresaDoSapConectada ConverteParaEmpresaDoSapConectada(EmpresaLocal empresaLocal)
        {
            // Without a local company, the injected connection is returned as is. Otherwise, the
            // result of Copy() gets the local database, branch code and company name.
            if (empresaLocal == null)
                return _empresaDoSapConectada;

            var novoEmpresaDoSapConectada = _empresaDoSapConectada.Copy();
            novoEmpresaDoSapConectada.CompanyDb = empresaLocal.BancoDeDados;
            novoEmpresaDoSapConectada.CodigoDaFilial = empresaLocal.CodigoDaFilial;
            novoEmpresaDoSapConectada.NomeDaEmpresa = empresaLocal.NomeDaEmpresa;

            return novoEmpresaDoSapConectada;
        }

        private void Incluir(ICompany sboCompany, CampoDeUsuarioDoSap campoDeUsuario)
        {
            UserFieldsMD userFieldsMd = null;
            try
            {
                userFieldsMd = (UserFieldsMD)sboCompany.GetBusinessObject(BoObjectTypes.oUserFields);
                userFieldsMd.TableName = campoDeUsuario.TableID;
                userFieldsMd.Name = campoDeUsuario.AliasID;
                userFieldsMd.Description = campoDeUsuario.Descr;
                userFieldsMd.Type = (BoFieldTypes)campoDeUsuario.Type;
                // Every field is created as not mandatory. The optional settings below are applied
                // only when they are given a non-blank or non-zero value.
                userFieldsMd.Mandatory = BoYesNoEnum.tNO;

                if(!String.IsNullOrWhiteSpace(campoDeUsuario.LinkedTo))
                    userFieldsMd.LinkedTable = campoDeUsuario.LinkedTo;

                if(!String.IsNullOrWhiteSpace(campoDeUsuario.ValorPadrao))
                    userFieldsMd.DefaultValue = campoDeUsuario.ValorPadrao;

                if ((int)campoDeUsuario.SubType != 0)
                    userFieldsMd.SubType = (BoFldSubTypes)campoDeUsuario.SubType;

                if (campoDeUsuario.EditSize != null && campoDeUsuario.EditSize != 0)
                    userFieldsMd.EditSize = campoDeUsuario.EditSize.Value;

                if ((int)campoDeUsuario.LinkedSystemObject > 0)
                {
                    userFieldsMd.LinkedSystemObject = (UDFLinkedSystemObjectTypesEnum)campoDeUsuario.LinkedSystemObject;
                }

                var primeiroValorValido = true;
                if (campoDeUsuario.ValoresValidos != null)
                {
                    foreach (var valorValido in campoDeUsuario.ValoresValidos)
                    {
                        if (primeiroValorValido)
                            primeiroValorValido = false;
                        else
                            userFieldsMd.ValidValues.Add();

                        userFieldsMd.ValidValues.Value = valorValido.Key;
                        userFieldsMd.ValidValues.Description = valorValido.Value;
                    }
                }

                // A nonzero result means the add failed; the exception carries the error code and
                // description, plus the table and alias.
                if (userFieldsMd.Add() != 0)
                {
                    throw new Exception($"Erro [{sboCompany.GetLastErrorCode()} - {sboCompany.GetLastErrorDescription()}], ao criar o Campo de Usuário [{campoDeUsuario.TableID}:{campoDeUsuario.AliasID}]");
                }
            }
            finally
            {
                // The COM object is released whether the add succeeded or threw.
                if (userFieldsMd != null)
                    userFieldsMd.ReleaseCom();
            }
        }
    }
}
