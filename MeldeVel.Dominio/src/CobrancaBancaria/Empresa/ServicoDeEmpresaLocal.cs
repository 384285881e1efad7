/*
 * Manages the locally stored company records used for bank billing: it reads them through a
 * repository with optional filters, saves them one at a time or as a full list, handles their
 * certificates, imports companies for the connected SAP company database and checks for installed
 * tax databases. ObterTodas and ObterPor decrypt the email password before returning, and the
 * saves, the import and the database update encrypt it again before the repository sees it. So
 * callers work with plain text while stored rows hold encrypted values. List saves run removal,
 * insertion and update inside one transaction and log the changed fields.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;
using System.Collections.Generic;
using System.Linq;
using System;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class ServicoDeEmpresaLocal : IServicoDeEmpresaLocal
    {
        private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
        private readonly ITodasAsEmpresaEmailPorProjeto _todasAsEmpresaEmailPorProjeto;
        private readonly IValidator<EmpresaLocal> _validadorDeEmpresasLocal;
        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// These filter instances are shared by every query on this service. ObterFiltros writes
        /// the criteria into them before adding them. A filter left out of one call keeps the value
        /// from an earlier call, but it is not passed to the repository.
        /// </summary>
        private readonly IFiltroEmpresaLocalPorCodigoDaFilial _filtroEmpresaLocalPorCodigoDaFilial;
        private readonly IFiltroEmpresaLocalPorBancoDados _filtroEmpresaLocalPorBancoDados;
        private readonly IFiltroEmpresaLocalPorCodigo _filtroEmpresaLocalPorCodigo;
        private readonly IFiltroEmpresaLocalPorServicoHabilitado _filtroEmpresaLocalPorServicoHabilitado;
        private readonly IFiltroEmpresaLocalPorImpressaoAutomatica _filtroEmpresaLocalPorImpressaoAutomatica;
        private readonly IFiltroEmpresaLocalPorEnviarEmail _filtroEmpresaLocalPorEnviarEmail;
        private readonly ITodosOsCertificado _todosOsCertificado;
        private readonly IValidator<Certificado> _validadorDeCertificado;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        /// <summary>
        /// Only stores the injected dependencies; nothing is checked or loaded here.
        /// </summary>
        public ServicoDeEmpresaLocal(ITodasAsEmpresaLocal todasAsEmpresaLocal,
            ITodasAsEmpresaEmailPorProjeto todasAsEmpresaEmailPorProjeto,
            IValidator<EmpresaLocal> validadorDeEmpresasLocal,
            IControleDeTransacao controleDeTransacao,
            IFiltroEmpresaLocalPorCodigoDaFilial filtroEmpresaLocalPorCodigoDaFilial,
            IFiltroEmpresaLocalPorBancoDados filtroEmpresaLocalPorBancoDados,
            IFiltroEmpresaLocalPorCodigo filtroEmpresaLocalPorCodigo, 
            IFiltroEmpresaLocalPorServicoHabilitado filtroEmpresaLocalPorServicoHabilitado,
            IFiltroEmpresaLocalPorImpressaoAutomatica filtroEmpresaLocalPorImpressaoAutomatica,
            IFiltroEmpresaLocalPorEnviarEmail filtroEmpresaLocalPorEnviarEmail,
            ITodosOsCertificado todosOsCertificado,
            IValidator<Certificado> validadorDeCertificado,
            IUsuarioConectado usuarioConectado,
            ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca,
            IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IServicoLogCadastro servicoLogCadastro,
            IBancoDeDadosAddon bancoDeDadosAddon
            )
        {
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            _todasAsEmpresaEmailPorProjeto = todasAsEmpresaEmailPorProjeto;
            _validadorDeEmpresasLocal = validadorDeEmpresasLocal;
            _controleDeTransacao = controleDeTransacao;
            _filtroEmpresaLocalPorCodigoDaFilial = filtroEmpresaLocalPorCodigoDaFilial;
            _filtroEmpresaLocalPorBancoDados = filtroEmpresaLocalPorBancoDados;
            _filtroEmpresaLocalPorCodigo = filtroEmpresaLocalPorCodigo;
            _filtroEmpresaLocalPorServicoHabilitado = filtroEmpresaLocalPorServicoHabilitado;
            _filtroEmpresaLocalPorImpressaoAutomatica = filtroEmpresaLocalPorImpressaoAutomatica;
            _filtroEmpresaLocalPorEnviarEmail = filtroEmpresaLocalPorEnviarEmail;
            _todosOsCertificado = todosOsCertificado;
            _validadorDeCertificado = validadorDeCertificado;
            _usuarioConectado = usuarioConectado;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
            _servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            _empresaDoSapConectada = empresaDoSapConectada;
            _servicoLogCadastro = servicoLogCadastro;
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Returns every stored company with EmailSenha already decrypted. Salvar(list) reuses this
        /// as the stored side of its comparison.
        /// </summary>
        public List<EmpresaLocal> ObterTodas()
        {
            var todasAsEmpresas = _todasAsEmpresaLocal.ObterTodas();
            DescriptografarSenhaEmailSeNecessario(todasAsEmpresas);
            return todasAsEmpresas;
        }

        /// <summary>
        /// Returns null when no company has this Codigo. Otherwise the company comes back with a
        /// decrypted password, the per-project emails of its BancoDeDados and its certificates,
        /// which the list readers do not load.
        /// </summary>
        public EmpresaLocal ObterPor(int codigo)
        {
            var empresa = _todasAsEmpresaLocal.ObterPor(codigo);
            if (empresa == null) return null;

            DescriptografarSenhaEmailSeNecessario(new() { empresa });
            empresa.EmailsPorProjeto = _todasAsEmpresaEmailPorProjeto.ObterTodosPor(empresa.BancoDeDados);
            // Certificates are looked up here by CodigoDaFilial, as in ObterCertificadosPor.
            empresa.Certificados = _todosOsCertificado.ObterTodosPor(empresa.CodigoDaFilial);
            return empresa;
        }

        /// <summary>
        /// Builds a filter with only the codes; an empty list adds no code criterion.
        /// </summary>
        public List<EmpresaLocal> ObterPor(List<int> codigos)
        {
            var filtroEmpresaLocal = new FiltroEmpresaLocal { Codigos = codigos };
            return ObterPor(filtroEmpresaLocal);
        }

        /// <summary>
        /// A null or empty bancoDeDados adds no criterion, so the query is not narrowed by
        /// database.
        /// </summary>
        public List<EmpresaLocal> ObterPor(string bancoDeDados)
        {
            var filtroEmpresaLocal = new FiltroEmpresaLocal { BancoDeDados = bancoDeDados };
            return ObterPor(filtroEmpresaLocal);
        }

        /// <summary>
        /// Turns the filter into its list of criteria, passes them together to the repository and
        /// then decrypts the passwords of the rows it returns.
        /// </summary>
        public List<EmpresaLocal> ObterPor(FiltroEmpresaLocal filtro)
        {
            var filtros = ObterFiltros(filtro);
            var todasAsEmpresas = _todasAsEmpresaLocal.ObterPor(filtros.ToArray());
            DescriptografarSenhaEmailSeNecessario(todasAsEmpresas);
            return todasAsEmpresas;
        }

        /// <summary>
        /// Replaces each EmailSenha in place with the result of DecryptStringAndNotError; the
        /// objects passed in are changed, not copied.
        /// </summary>
        private void DescriptografarSenhaEmailSeNecessario(List<EmpresaLocal> todasAsEmpresas)
        {
            foreach (var empresa in todasAsEmpresas)
            {
                empresa.EmailSenha = CryptoHelper.DecryptStringAndNotError(empresa.EmailSenha);
            }
        }

        /// <summary>
        /// Encrypts each EmailSenha in place. Callers run the decrypt step just before it, so each
        /// password goes through one decrypt and one encrypt before it reaches the repository.
        /// </summary>
        private void CriptografarSenhaEmailSeNecessario(List<EmpresaLocal> todasAsEmpresas)
        {
            foreach (var empresa in todasAsEmpresas)
            {
                empresa.EmailSenha = CryptoHelper.EncryptString(empresa.EmailSenha);
            }
        }

        /// <summary>
        /// Adds one criterion per filled field, in the order code, filial, database, enabled
        /// service, automatic printing, email sending. The three booleans act only when true: false
        /// means no restriction, not a match on false. Example: BancoDeDados "X" with
        /// CodigosDeFilial [3] yields two criteria, filial then database. A filter with nothing
        /// filled yields an empty list.
        /// </summary>
        private List<IFiltroEmpresaLocal> ObterFiltros(FiltroEmpresaLocal filtro)
        {
            var filtros = new List<IFiltroEmpresaLocal>();

            if (filtro.Codigos.Any())
            {
                _filtroEmpresaLocalPorCodigo.Codigos = filtro.Codigos;
                filtros.Add(_filtroEmpresaLocalPorCodigo);
            }

            if (filtro.CodigosDeFilial.Any())
            {
                _filtroEmpresaLocalPorCodigoDaFilial.CodigosDeFilial = filtro.CodigosDeFilial;
                filtros.Add(_filtroEmpresaLocalPorCodigoDaFilial);
            }

            if (!string.IsNullOrEmpty(filtro.BancoDeDados))
            {
                _filtroEmpresaLocalPorBancoDados.BancoDeDados = filtro.BancoDeDados;
                filtros.Add(_filtroEmpresaLocalPorBancoDados);
            }

            if (filtro.ServicoHabilitado)
            {
                _filtroEmpresaLocalPorServicoHabilitado.ServicoHabilitado = filtro.ServicoHabilitado;
                filtros.Add(_filtroEmpresaLocalPorServicoHabilitado);
            }

            if (filtro.ImpressaoAutomatica)
            {
                _filtroEmpresaLocalPorImpressaoAutomatica.ImpressaoAutomatica = filtro.ImpressaoAutomatica;
                filtros.Add(_filtroEmpresaLocalPorImpressaoAutomatica);
            }

            if (!filtro.EnviarBoletoDanfeXml) return filtros;

            _filtroEmpresaLocalPorEnviarEmail.EnviarBoletoDanfeXml = filtro.EnviarBoletoDanfeXml;
            filtros.Add(_filtroEmpresaLocalPorEnviarEmail);
            return filtros;
        }
        /// <summary>
        /// The list is the full desired set. Stored rows whose Codigo is missing from it are
        /// deleted, new codes are inserted and matching codes are updated. Example: stored 1, 2 and
        /// 3 with incoming 2 and 4 removes 1 and 3, inserts 4 and checks 2 for changes. An empty
        /// list removes every stored row.
        /// </summary>
        public void Salvar(List<EmpresaLocal> empresasLocal)
        {
            var empresasLocalDoBancoDeDados = ObterTodas();
            // Incoming passwords are decrypted, then both lists are encrypted together, so
            // SalvarAtualizacao compares two sides that went through the same step.
            DescriptografarSenhaEmailSeNecessario(empresasLocal);
            CriptografarSenhaEmailSeNecessario(empresasLocal.Concat(empresasLocalDoBancoDeDados).ToList());
            // Complete is reached only if removal, insertion and update all return. An exception
            // from a validator or the repository leaves the transaction uncompleted.
            using (var transacao = _controleDeTransacao.Crie())
            {
                SalvarRemocao(empresasLocal, empresasLocalDoBancoDeDados);
                SalvarInclusao(empresasLocal, empresasLocalDoBancoDeDados);
                SalvarAtualizacao(empresasLocal, empresasLocalDoBancoDeDados);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Inserts when no stored company has this Codigo; otherwise it updates and logs the
        /// changed fields. The stored copy comes through ObterPor(int), so it is decrypted and then
        /// encrypted along with the incoming one before the comparison.
        /// </summary>
        public void Salvar(EmpresaLocal empresasLocal)
        {
            DescriptografarSenhaEmailSeNecessario(new() { empresasLocal });
            var empresaLocalDoBancoDeDados = ObterPor(empresasLocal.Codigo);

            using (var transacao = _controleDeTransacao.Crie())
            {
                if (empresaLocalDoBancoDeDados is null)
                {
                    CriptografarSenhaEmailSeNecessario(new() { empresasLocal });
                    _validadorDeEmpresasLocal.ValideParaIncluir(empresasLocal);
                    _todasAsEmpresaLocal.Incluir(new List<EmpresaLocal> { empresasLocal });
                    transacao.Complete();
                    return;
                }

                CriptografarSenhaEmailSeNecessario(new() { empresasLocal, empresaLocalDoBancoDeDados });

                // When every public property matches, nothing is written and the transaction is
                // left without Complete.
                if (empresasLocal.PublicInstancePropertiesEqual(empresaLocalDoBancoDeDados)) return;
                var propriedadePublicaDiferente = empresasLocal.PropriedadePublicaDiferente(empresaLocalDoBancoDeDados);
                // Each log entry names the company Codigo as the object and prefixes the field
                // with its class; a changed field F of class C becomes "C => F".
                propriedadePublicaDiferente.ForEach(f =>
                {
                    f.Objeto = empresasLocal.Codigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                });
                // Validation runs after the differences are read and before the update, so a
                // failed validation writes neither the company nor the log.
                _validadorDeEmpresasLocal.ValideParaAtualizar(empresasLocal);
                _todasAsEmpresaLocal.Atualizar(new List<EmpresaLocal> { empresasLocal });
                SalvarLogSeNecessario(propriedadePublicaDiferente);
                transacao.Complete();
            }
        }

        /// <summary>
        /// An empty list writes nothing. Otherwise each entry is stamped with the add-on database
        /// name and then all of them are inserted together.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any()) return;

            listaParaLog.ForEach(f => f.Ambiente = _bancoDeDadosAddon.BancoDeDados);
            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// Passed straight to the repository; unlike ObterTodas, it does not decrypt EmailSenha.
        /// </summary>
        public List<EmpresaLocal> ObterTodasPorTaxNfeOuTaxNfse()
        {
            return _todasAsEmpresaLocal.ObterTodasPorTaxNfeOuTaxNfse();
        }

        /// <summary>
        /// Requires exactly one company for the database and filial pair. None or several raise an
        /// Exception whose message carries both values.
        /// </summary>
        public EmpresaLocal ObterEmpresaOuExcessao(string bancoDeDados, int filialId)
        {
            var filtro = new FiltroEmpresaLocal { BancoDeDados = bancoDeDados, CodigosDeFilial = new List<int> { filialId } };
            var empresasEncontradas = ObterPor(filtro);

            if (empresasEncontradas.IsEmpty())
                throw new Exception("Não encontrado empresa cadastrada com o banco de dados [{0}] e o Id da Mult-filial [{1}]".Fmt(bancoDeDados, filialId));


            if (empresasEncontradas.Count > 1)
                throw new Exception("Foi encontrado mais de uma empresa cadastrada com o banco de dados [{0}] e o Id da Mult-filial [{1}]".Fmt(bancoDeDados, filialId));

            return empresasEncontradas.Single();
        }
        /// <summary>
        /// Returns the repository's per-project emails for the database, with no further
        /// processing.
        /// </summary>
        public List<EmpresaEmailPorProjeto> ObterEmailsPorProjeto(string bancoDeDados, List<string> projetos)
        {
            return _todasAsEmpresaEmailPorProjeto.ObterPor(bancoDeDados, projetos);
        }

        /// <summary>
        /// Only the empty case gets its own message; more than one match makes Single throw
        /// InvalidOperationException. A null or empty bancoDeDados adds no criterion, so every
        /// company is matched.
        /// </summary>
        public EmpresaLocal ObterEmpresaOuExcessao(string bancoDeDados)
        {
            var filtro = new FiltroEmpresaLocal { BancoDeDados = bancoDeDados };
            var empresasEncontradas = ObterPor(filtro);

            if (empresasEncontradas.IsEmpty())
                throw new Exception("Não encontrado empresa cadastrada com o banco de dados");

            return empresasEncontradas.Single();
        }

        /// <summary>
        /// Certificates are tied to the filial code, not to the company Codigo.
        /// </summary>
        public List<Certificado> ObterCertificadosPor(EmpresaLocal linhaSelecionada)
        {
            return _todosOsCertificado.ObterTodosPor(linhaSelecionada.CodigoDaFilial);
        }

        /// <summary>
        /// A null certificate is ignored. New and existing certificates are both checked with the
        /// inclusion validator.
        /// </summary>
        public void SalvarCertificado(Certificado certificado)
        {
            if (certificado is null)
                return;

            // With multi-filial disabled, every certificate is saved under filial 0.
            if (!_servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
                certificado.FilialCodigo = 0;

            var certificadoDbk = _todosOsCertificado.ObterPor(certificado.Codigo);
            _validadorDeCertificado.ValideParaIncluir(certificado);

            // A new certificate gets creation and change stamps from the connected user and the
            // current time. Its file is stored first, so the returned ArquivoId goes into the
            // certificate row.
            if (certificadoDbk is null)
            {
                certificado.UsuarioCriacao = _usuarioConectado.UserName;
                certificado.DataCriacao = DateTime.Now;
                certificado.UsuarioAlteracao = _usuarioConectado.UserName;
                certificado.DataAlteracao = DateTime.Now;
                certificado.ArquivoId = _todosOsDeArquivosCobranca.Incluir(certificado.Arquivo);

                _todosOsCertificado.Incluir(certificado);
            }
            else
            {
                // For an existing certificate, the file under the incoming ArquivoId is removed
                // and the file is stored again, so the row points to the new id.
                _todosOsDeArquivosCobranca.Remover(certificado.ArquivoId);
                certificado.ArquivoId = _todosOsDeArquivosCobranca.Incluir(certificado.Arquivo);
                certificado.UsuarioAlteracao = _usuarioConectado.UserName;
                certificado.DataAlteracao = DateTime.Now;

                // The diff is taken after the new ArquivoId and change stamps are set, so those
                // fields can appear in the log. Entries name the filial code as the object and are
                // filed under class EmpresaLocal, with the certificate's class kept in the field
                // prefix.
                var propriedadePublicaDiferente = certificado.PropriedadePublicaDiferente(certificadoDbk);
                propriedadePublicaDiferente.ForEach(f =>
                {
                    f.Objeto = certificado.FilialCodigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "EmpresaLocal";
                });
                
                // The log is written before the certificate row is updated.
                SalvarLogSeNecessario(propriedadePublicaDiferente);
                
                _todosOsCertificado.Atualizar(certificado);
            }
        }

        /// <summary>
        /// Passes a one-item list to the repository's remover.
        /// </summary>
        public void RemoverCertificado(Certificado certificado)
        {
            _todosOsCertificado.Remover(new() { certificado });
        }

        /// <summary>
        /// In a cloud environment this checks for a Process table in the connected company
        /// database; otherwise it checks that a database named DBInvOne exists.
        /// </summary>
        public bool AhNFeEstaInstalada()
        {
            return _empresaDoSapConectada.AmbienteCloud 
                ? _servicoDeConfiguracoesDoSap.ExisteATabelaNoBancoDeDados(_empresaDoSapConectada.CompanyDb, "Process") 
                : _servicoDeConfiguracoesDoSap.ExisteOBancoDeDados("DBInvOne");
        }

        /// <summary>
        /// Same pattern as AhNFeEstaInstalada, using the Doc table in the cloud and the SBO_TaxOne
        /// database otherwise.
        /// </summary>
        public bool AhNFSeEstaInstalada()
        {
            return _empresaDoSapConectada.AmbienteCloud 
                ? _servicoDeConfiguracoesDoSap.ExisteATabelaNoBancoDeDados(_empresaDoSapConectada.CompanyDb , "Doc") 
                : _servicoDeConfiguracoesDoSap.ExisteOBancoDeDados("SBO_TaxOne");
        }

        /// <summary>
        /// Adds only companies whose filial is not yet stored for the connected company database;
        /// an empty input returns at once.
        /// </summary>
        public void Importar(List<EmpresaLocal> empresas)
        {
            if (!empresas.Any()) return;

            var empresasDoBanco = ObterPor(_empresaDoSapConectada.CompanyDb);
            var novasEmpresas = new List<EmpresaLocal>();

            empresas.ForEach(e =>
            {
                // The filial check looks only at stored rows. Example: a stored filial 5 skips an
                // incoming company with filial 5, whatever its Codigo.
                var filialExistente = empresasDoBanco.FirstOrDefault(x => x.CodigoDaFilial == e.CodigoDaFilial);
                if (filialExistente != null) return;

                var codigoExistente = empresasDoBanco.Concat(novasEmpresas).FirstOrDefault(x => x.Codigo == e.Codigo);

                // Max never sees an empty sequence here, because a code clash means at least one
                // stored or accepted row exists.
                if (codigoExistente != null)
                {
                    // The maximum is taken from the stored rows and the items already accepted in
                    // this import. Example: stored codes 1 and 2, two incoming items with code 1,
                    // and they become 3 and 4.
                    var maximoDeCodigo = empresasDoBanco.Concat(novasEmpresas).Select(p => p.Codigo).Max();
                    e.Codigo = maximoDeCodigo + 1;
                }

                // Every imported company starts with DiaBuscaDocumento set to 1.
                e.DiaBuscaDocumento = 1;
                novasEmpresas.Add(e);
            });

            // All accepted companies go to the repository in one insert, without the validator
            // call used by the save methods.
            if (novasEmpresas.Any())
            {
                DescriptografarSenhaEmailSeNecessario(novasEmpresas);
                CriptografarSenhaEmailSeNecessario(novasEmpresas);
                _todasAsEmpresaLocal.Incluir(novasEmpresas);
            }
        }

        /// <summary>
        /// Takes the incoming companies that ObterDiferentesPor returns when matching stored ones
        /// by Codigo. It sets filial codes of zero or below to 0, collects one log entry per
        /// changed property and updates them together.
        /// </summary>
        private void SalvarAtualizacao(List<EmpresaLocal> empresasLocal, List<EmpresaLocal> empresasLocalDoBancoDeDados)
        {
            var empresasDiferentes = empresasLocal.ObterDiferentesPor(empresasLocalDoBancoDeDados, (x, c) => x.Codigo == c.Codigo);

            var listaParaLog = new List<LogCadastro>();

            if (!empresasDiferentes.Any()) return;

            empresasDiferentes.ForEach(e =>
            {
                if (e.CodigoDaFilial <= 0)
                    e.CodigoDaFilial = 0;
            });

            empresasDiferentes.ForEach(empresa =>
            {
                // The log entries come from comparing each company against the stored row with the
                // same Codigo.
                var empresaLocalExistente = empresasLocalDoBancoDeDados.FirstOrDefault(x => x.Codigo == empresa.Codigo);
                var propriedadePublicaDiferente = empresa.PropriedadePublicaDiferente(empresaLocalExistente);
                propriedadePublicaDiferente.ForEach(f =>
                {
                    f.Objeto = empresa.Codigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                });
                listaParaLog.AddRange(propriedadePublicaDiferente);
            });

            // Validation covers the whole batch before the single repository update, and the log
            // is written only after that update returns.
            _validadorDeEmpresasLocal.ValideParaAtualizar(empresasDiferentes);
            _todasAsEmpresaLocal.Atualizar(empresasDiferentes);

            SalvarLogSeNecessario(listaParaLog);
        }

        /// <summary>
        /// Inserts the incoming companies whose Codigo is not among the stored ones. Example:
        /// stored 1 and 2 with incoming 2 and 5 inserts only 5.
        /// </summary>
        private void SalvarInclusao(IEnumerable<EmpresaLocal> empresasLocal, IEnumerable<EmpresaLocal> empresasLocalDoBancoDeDados)
        {
            var codigosDeEmpresasLocal = empresasLocalDoBancoDeDados.Select(x => x.Codigo).ToList();
            var empresasParaIncluir = empresasLocal.Where(x => !codigosDeEmpresasLocal.Contains(x.Codigo)).ToList();

            if (!empresasParaIncluir.Any()) return;

            // Filial codes below zero are stored as 0, so -1 becomes 0.
            empresasParaIncluir.ForEach(e =>
            {
                if (e.CodigoDaFilial <= 0)
                    e.CodigoDaFilial = 0;
            });

            _validadorDeEmpresasLocal.ValideParaIncluirLista(empresasParaIncluir);
            _todasAsEmpresaLocal.Incluir(empresasParaIncluir);
        }

        /// <summary>
        /// Deletes stored companies whose Codigo is absent from the incoming list, after the
        /// removal validator has checked them.
        /// </summary>
        private void SalvarRemocao(IEnumerable<EmpresaLocal> empresasLocal, IEnumerable<EmpresaLocal> empresasLocalDoBancoDeDados)
        {
            var codigosDeEmpresasLocal = empresasLocal.Select(x => x.Codigo).ToList();
            var empresasSemCodigo = empresasLocalDoBancoDeDados.Where(x => !codigosDeEmpresasLocal.Contains(x.Codigo)).ToList();

            if (!empresasSemCodigo.Any()) return;

            _validadorDeEmpresasLocal.ValidParaRemover(empresasSemCodigo);
            _todasAsEmpresaLocal.Remover(empresasSemCodigo);
        }

        /// <summary>
        /// Detaches the certificates by setting FilialCodigo to -1 on each and updating them in one
        /// call. The list save never stores a filial code below 0.
        /// </summary>
        public void RemoverVincularCertificadoEmpresa(List<Certificado> certificados)
        {
            certificados.ForEach(c =>
            {
                c.FilialCodigo = -1;
            });

            _todosOsCertificado.Atualizar(certificados);
        }

        /// <summary>
        /// Passed straight to the repository, with no password handling or validation.
        /// </summary>
        public void AtualizarTokenApiWhatsApp(EmpresaLocal empresaLocal)
        {
            _todasAsEmpresaLocal.AtualizarTokenApiWhatsApp(empresaLocal);
        }

        /// <summary>
        /// Moves every given company to the connected company database and re-encrypts passwords as
        /// the other writes do. It then updates them without validation or logging.
        /// </summary>
        public void AtualizarBancoDeDadosCCC(List<EmpresaLocal> empresasLocal)
        {
            empresasLocal.ForEach(e => e.BancoDeDados = _empresaDoSapConectada.CompanyDb);
            DescriptografarSenhaEmailSeNecessario(empresasLocal);
            CriptografarSenhaEmailSeNecessario(empresasLocal);
            _todasAsEmpresaLocal.Atualizar(empresasLocal);
        }
    }
}
