/*
 * Checks whether a configured SAP database name is among the databases that exist, and points the
 * shared startup settings at one chosen database. When a name is missing, the check writes the
 * error to log4net and, if a log service is passed, records it there too. Each
 * SetaConfiguracaoBanco overload reads the configured database list and stops with an error log if
 * the list is empty. Otherwise it resolves ISetStartup into _setStartup, picks the database,
 * builds the connection string through AtualizarConnectString and then makes the Atribuir calls.
 * AtualizarConnectString uses _setStartup, so the resolve must come before it.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Service.Servicos
{
    public class ServicoDeEstrutruaDeBanco
    {
        ISetStartup _setStartup;
        /// <summary>
        /// The group key is the database name shared by the grouped companies, and the method
        /// returns true as soon as that key is in the list of existing databases.
        /// </summary>
        internal Boolean ValidaSeOBancoDeDadosEhValido(IGrouping<string, EmpresaLocal> bancoEEmpresas, List<string> bancosDeDadosExistentes,
                                                       ILog log, IServicoProcessamentoLogs servicoProcessamentoLogs,
                                                       DefinicaoDeServico servico)
        {
            if (bancosDeDadosExistentes.Contains(bancoEEmpresas.Key))
            {
                log.Debug("Configurando o processamento para a base de Dados [" + bancoEEmpresas.Key + "]!");
                return true;
            }

            // Each company's name is trimmed before the lookup, so only companies whose trimmed
            // name is still missing are named in the message.
            var empresasBancoInvalido = bancoEEmpresas.Where(x => !bancosDeDadosExistentes.Contains(x.BancoDeDados.Trim())).ToList();

            // Each company is written as "Codigo - NomeDaEmpresa"; for example, companies 1 "A"
            // and 2 "B" give "1 - A,2 - B".
            var empresas = string.Join(",",empresasBancoInvalido.Select(x => string.Format("{0} - {1}", x.Codigo, x.NomeDaEmpresa)));
            // The plural wording is used only when more than one company is listed; one company,
            // or none, gets the singular form.
            var mensagem = (empresasBancoInvalido.Count() > 1) ? "Erro: Banco de dados [" + bancoEEmpresas.Key + "], configurado nas empresas [" + empresas + "] não foi encontrado!"
                                                               : "Erro: Banco de dados [" + bancoEEmpresas.Key + "], configurado na empresa [" + empresas + "] não foi encontrado!";
            
            log.Error(mensagem);

            // With a null log service only log4net gets the error; when the service is given,
            // servico must not be null.
            servicoProcessamentoLogs?.GravarLogCasoNecessario(servico.NomeDoServico, new Exception(mensagem), mensagem);
            return false;
        }
        /// <summary>
        /// This is the same check for a single configured SAP database, and it matches the name
        /// exactly, without trimming.
        /// </summary>
        internal Boolean ValidaSeOBancoDeDadosEhValido(BancoDeDadosSap bancoDeDadosConfigurado, List<string> bancosDeDadosExistentes,
                                                       ILog log, IServicoProcessamentoLogs servicoProcessamentoLogs,
                                                       DefinicaoDeServico servico)
        {
            if (bancosDeDadosExistentes.Contains(bancoDeDadosConfigurado.BancoDeDados))
            {
                log.Debug("Configurando o processamento para a base de Dados [" + bancoDeDadosConfigurado.BancoDeDados + "]!");
                return true;
            }

            var mensagem = "Erro: Banco de dados [" + bancoDeDadosConfigurado.BancoDeDados + "], configurado não foi encontrado!";
            
            log.Error(mensagem);
            servicoProcessamentoLogs?.GravarLogCasoNecessario(servico.NomeDoServico, new Exception(mensagem), mensagem);
            return false;
        }
        /// <summary>
        /// Takes the first configured database with its SAP user and password, and replaces only
        /// the database name when empresaLocal is given.
        /// </summary>
        public void SetaConfiguracaoBanco(ILog log, EmpresaLocal empresaLocal = null)
        {
            var bancoDeDadosConfigurado = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            if (!bancoDeDadosConfigurado.Any())
            {
                log.Error("Não há nenhum banco de dados do sap configurado");
                return;
            }
            // This must run before AtualizarConnectString, which stores the connection string
            // through _setStartup.
            _setStartup = AppExtentions.Resolve<ISetStartup>(this);

            var isSapHana = ServiceConfig.ServerType == Obberel.DI.DbServerType.HANA;
            var ambienteSap = bancoDeDadosConfigurado.FirstOrDefault() ?? new BancoDeDadosSap() ;
            
             if(empresaLocal != null)
                {
                ambienteSap.BancoDeDados = empresaLocal.BancoDeDados;
            }

            AtualizarConnectString(ambienteSap);

            // The add-on database is passed as the fixed name "IntegrationBank" together with the
            // cloud flag from the configuration.
            _setStartup.AtribuirBancoDeDadosAddOn(ambienteSap.BancoDeDados, "IntegrationBank", ServiceConfig.AmbienteCcc);
            _setStartup.AtribuirEmpresaLogada(ambienteSap.BancoDeDados, ServiceConfig.AmbienteCcc, isSapHana);

            _setStartup.AtribuirUsuarioConectado(1, ambienteSap.UsuarioSap, ambienteSap.SenhaSap);

            _setStartup.AtribuirSboCompany(ambienteSap.BancoDeDados);
            _setStartup.AtribuirEmpresaLocalLogada(ambienteSap.BancoDeDados);
        }
       
        /// <summary>
        /// A passed bancoConfiguradoSap is copied field by field into a new object, so the caller's
        /// instance is never changed. Without one, the first configured entry is used. The
        /// configured list must be non-empty even when a database is passed in.
        /// </summary>
        public void SetaConfiguracaoBanco(ILog log, BancoDeDadosSap bancoConfiguradoSap)
        {
            var bancoDeDadosConfigurado = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            if (!bancoDeDadosConfigurado.Any())
            {
                log.Error("Não há nenhum banco de dados do sap configurado");
                return;
            }
            _setStartup = AppExtentions.Resolve<ISetStartup>(this);

            var isSapHana = ServiceConfig.ServerType == Obberel.DI.DbServerType.HANA;
            var ambienteSap = bancoConfiguradoSap != null ? new BancoDeDadosSap()
            {
                BancoDeDados = bancoConfiguradoSap.BancoDeDados,
                SenhaSap = bancoConfiguradoSap.SenhaSap,
                UsuarioSap = bancoConfiguradoSap.UsuarioSap
            } : bancoDeDadosConfigurado.FirstOrDefault();

            AtualizarConnectString(ambienteSap);
            _setStartup.AtribuirBancoDeDadosAddOn(ambienteSap?.BancoDeDados, "IntegrationBank", ServiceConfig.AmbienteCcc);

            _setStartup.AtribuirEmpresaLogada(ambienteSap?.BancoDeDados, ServiceConfig.AmbienteCcc, isSapHana);
            _setStartup.AtribuirUsuarioConectado(1, ambienteSap?.UsuarioSap, ambienteSap?.SenhaSap);

            _setStartup.AtribuirSboCompany(ambienteSap?.BancoDeDados);
            _setStartup.AtribuirEmpresaLocalLogada(ambienteSap?.BancoDeDados);
        }


        /// <summary>
        /// The server is written as "ServerName\InstanceName" only when InstanceName is not blank;
        /// for example, "SRV" with "SQL1" gives "SRV\SQL1", and "SRV" with "  " gives "SRV". In the
        /// cloud environment the add-on database is the company database itself; otherwise it is
        /// "IntegrationBank".
        /// </summary>
        private DbConnectionString ObterConnectionString(BancoDeDadosSap bancoConfigurado)
        {
            var serverName = String.IsNullOrEmpty(ServiceConfig.InstanceName?.Trim()) ? ServiceConfig.ServerName : ServiceConfig.ServerName + "\\" + ServiceConfig.InstanceName;
            return new DbConnectionString()
            {
                IsHana = ServiceConfig.ServerType == Obberel.DI.DbServerType.HANA,
                Server = serverName,
                DbUser = ServiceConfig.DbUser,
                DbPassword = ServiceConfig.DbPassword,
                CompanyDb = bancoConfigurado.BancoDeDados,
                UserName = bancoConfigurado.UsuarioSap,
                AmbienteCloud = ServiceConfig.AmbienteCcc,
                BancoDoAddon = (ServiceConfig.AmbienteCcc) ? bancoConfigurado.BancoDeDados : "IntegrationBank"
            };
        }
        /// <summary>
        /// This needs _setStartup to be resolved already.
        /// </summary>
        private void AtualizarConnectString(BancoDeDadosSap bancoConfigurado)
        {
            var connectionString = ObterConnectionString(bancoConfigurado);
            _setStartup.AtribuirConnectString(connectionString);
        }

    }

}
