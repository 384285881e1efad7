/*
 * Holds billing and printing settings per company and user, and loads and saves them through three
 * repositories: the header, its object rows and a separate boleto payment record. Reads get the
 * header first, then attach its object rows by header id and its boleto record by company and
 * user. Saving runs in one transaction that inserts or rewrites the header, replaces the object
 * rows and inserts or updates the boleto record. Replication reloads a stored setting and saves
 * copies of it for other companies and users through the same save path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    /// <summary>
    /// Settings header keyed by company and user. The constructor gives it empty lists and an empty
    /// boleto record, so callers can fill them in without null checks.
    /// </summary>
    public class ParametroCobranca
    {
        /// <summary>
        /// The backing fields hold the raw stored count, and the public getters turn a stored 0
        /// into 1. For example, 0 reads as 1 and 3 reads as 3, while a negative value passes
        /// through unchanged.
        /// </summary>
        private int _numeroCopiaBoleto;
        private int _numeroCopiaDanfe;

        public ParametroCobranca()
        {
            Objetos = new List<ParametroCobrancaObjeto>();
            ParametroBoleto = new ParametroCobrancaBoleto();
            Tipos = new List<int>();
        }

        public int Id { get; set; }
        public string Computador { get; set; }
        public int EmpresaId { get; set; }
        public string Usuario { get; set; }
        public bool GerarBoletoAutomaticamente { get; set; }
        public bool ImprimirBoletoComANota { get; set; }
        public bool NaoExibirDocumentoImpresso { get; set; }
        public bool NaoExibirJanelaDeImpressao { get; set; }
        public string ImpressoraDeDocumento { get; set; }
        public string ImpressoraDeBoleto { get; set; }
        public int ModeloId { get; set; }
        public string Serie { get; set; }
        public string Projeto { get; set; }
        public bool ImprimirDanfeJuntoComBoleto { get; set; }
        public bool EnviarWhatsAppNfeNfse { get; set; }

        // adequação: precisa que seja exibido pelo menos uma copia
        public int NumeroCopiaBoleto { get => _numeroCopiaBoleto == 0 ? 1 : _numeroCopiaBoleto; set => _numeroCopiaBoleto = value; }
        // adequação: precisa que seja exibido pelo menos uma copia
        public int NumeroCopiaDanfe { get => _numeroCopiaDanfe == 0 ? 1 : _numeroCopiaDanfe; set => _numeroCopiaDanfe = value; }
        public List<ParametroCobrancaObjeto> Objetos { get; set; } 
        public ParametroCobrancaBoleto ParametroBoleto { get; set; }
        public bool NaoExibirParcelaNaoGeradaBoleto { get; set; }
        public bool NaoExigirNomeArquivoExportacaoEmLote { get; set; }
        public bool ListarSomenteNotasFormaDePagamentoBoleto { get; set; }
        public List<int> Tipos { get; set; }
        public bool ExibirParcelas { get; set; }
    }
    
    /// <summary>
    /// Boleto payment record stored apart from the header. It is matched to the header by company
    /// id and user name, not by the header id.
    /// </summary>
    public class ParametroCobrancaBoleto
    {
        public int Id { get; set; }
        public string Computador { get; set; }
        public int EmpresaId { get; set; }
        public string FormaDePagamento { get; set; }
        public DateTime? Data { get; set; }
        public string UsuarioNome { get; set; }
    }
    
    /// <summary>
    /// One object row of a settings header, linked through ParametroId. Salvar rewrites that link
    /// before it stores the rows.
    /// </summary>
    public class ParametroCobrancaObjeto
    {
        public int Id { get; set; }
        public int ParametroId { get; set; }
        public int ObjetoCodigo { get; set; }
        /// <summary>
        /// The casts do not validate, so a code that TipoDeObjectoEnum does not define is kept as
        /// its raw number.
        /// </summary>
        public TipoDeObjectoEnum ObjetoCodigoEnum { 
            
            get => (TipoDeObjectoEnum)ObjetoCodigo; set => ObjetoCodigo = (int)value;
        } 
        public string ObjetoNome { get; set; }
    }
    
    /// <summary>
    /// Adds no members of its own; everything comes from the generic base over ParametroModeloEnum.
    /// </summary>
    public class ParametroModelo : MeldeVel.Dominio.Comum.Enumeradores.BaseParaEnumerador<ParametroModeloEnum>
    {
      
    }
    
    /// <summary>
    /// Coordinates the three settings repositories. The general configuration decides how boleto
    /// records are matched in bulk reads, and the company services supply the target companies for
    /// replication.
    /// </summary>
    public class ServicoDeParametroDeCobranca : IServicoDeParametroDeCobranca
    {
        private readonly ITodosOsParametroCobranca _todosOsParametroCobranca;
        private readonly ITodosOsParametroCobrancaBoleto _todosOsParametroCobrancaBoleto;
        private readonly ITodosOsParametroCobrancaObjeto _todosOsParametroCobrancaObjeto;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;

        public ServicoDeParametroDeCobranca(ITodosOsParametroCobranca todosOsParametroCobranca, 
            ITodosOsParametroCobrancaBoleto todosOsParametroCobrancaBoleto,
            ITodosOsParametroCobrancaObjeto todosOsParametroCobrancaObjeto, 
            IControleDeTransacao controleDeTransacao, 
            IServicoDeEmpresaLocal servicoDeEmpresaLocal, 
            IEmpresaDoSapConectada empresaDoSapConectada, 
            ITodasConfiguracoesGerais todasConfiguracoesGerais)
        {
            _todosOsParametroCobranca = todosOsParametroCobranca;
            _todosOsParametroCobrancaBoleto = todosOsParametroCobrancaBoleto;
            _todosOsParametroCobrancaObjeto = todosOsParametroCobrancaObjeto;
            _controleDeTransacao = controleDeTransacao;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _empresaDoSapConectada = empresaDoSapConectada;
            _todasConfiguracoesGerais = todasConfiguracoesGerais;
        }

        /// <summary>
        /// Returns null when no header exists for the company and user. Otherwise it replaces the
        /// header's Objetos and ParametroBoleto with what the two child repositories return.
        /// </summary>
        public ParametroCobranca ObterPor(int empresaId, string usuarioNome)
        {
            var parametro = _todosOsParametroCobranca.ObterPor(empresaId, usuarioNome);

            if (parametro == null)
                return null;

            parametro.Objetos = _todosOsParametroCobrancaObjeto.ObterPor(parametro.Id);
            parametro.ParametroBoleto = _todosOsParametroCobrancaBoleto.ObterPor(empresaId, usuarioNome);
            
            return parametro;
        }

        /// <summary>
        /// Bulk variant that calls each child repository once for the whole id list and then
        /// matches the results to each header in memory.
        /// </summary>
        public List<ParametroCobranca> ObterPor(List<int> empresasIds, string usuarioNome)
        {
            var parametros = _todosOsParametroCobranca.ObterPor(empresasIds, usuarioNome);
            // An empty result returns before the general configuration is read.
            if (!parametros.Any())
                return parametros;
            
            var configuracaoGeral = _todasConfiguracoesGerais.Obter();
            var parametrosObjetos = _todosOsParametroCobrancaObjeto.ObterPor(parametros.Select(x => x.Id).ToList());
            var parametroBoletos = _todosOsParametroCobrancaBoleto.ObterPor(empresasIds, usuarioNome);
            
            parametros.ForEach(param =>
            {
                param.Objetos = parametrosObjetos.Where(x => x.ParametroId == param.Id).ToList();

                // When AtualizaMeioDePagamentoPorUsuario is set, the boleto record must match both
                // company and user. Otherwise the first record of the company is taken, whatever
                // its user. If nothing matches, ParametroBoleto is left null.
                param.ParametroBoleto = configuracaoGeral.AtualizaMeioDePagamentoPorUsuario
                    ? parametroBoletos.FirstOrDefault(x => x.EmpresaId == param.EmpresaId && x.UsuarioNome == param.Usuario)
                    : parametroBoletos.FirstOrDefault(x => x.EmpresaId == param.EmpresaId);
            });

            return parametros;
        }

        /// <summary>
        /// Chooses between insert and update by looking up the stored header for the same company
        /// and user, not by parametro.Id. The existing boleto record is looked up the same way.
        /// </summary>
        public void Salvar(ParametroCobranca parametro)
        {
            var parametroAtual = ObterPor(parametro.EmpresaId, parametro.Usuario);
            var parametroBoletoExistente = _todosOsParametroCobrancaBoleto.ObterPor(parametro.EmpresaId, parametro.Usuario);
            
            // A null Data is set to today before either branch writes the boleto record.
            if (parametro.ParametroBoleto != null && parametro.ParametroBoleto.Data == null)
            {
                parametro.ParametroBoleto.Data = DateTime.Today;
            }
            
            // Complete is reached only after every write of the chosen branch has run, so an
            // exception skips it.
            using (var controle = _controleDeTransacao.Crie())
            {

                if (parametroAtual == null)
                {

                    // Incluir returns the new header id, which is copied into each object row
                    // before the rows are inserted. parametro.Id itself is not updated.
                    var parametroId = _todosOsParametroCobranca.Incluir(parametro);
                    parametro.Objetos.ForEach(p => p.ParametroId = parametroId);
                    _todosOsParametroCobrancaObjeto.Incluir(parametro.Objetos);
                    
                    if (parametroBoletoExistente == null)
                        _todosOsParametroCobrancaBoleto.Incluir(parametro.ParametroBoleto);
                    else
                        _todosOsParametroCobrancaBoleto.Atualizar(parametro.ParametroBoleto);
                    
                    controle.Complete();
                return;
                }


                // Object rows are replaced as a whole: every row stored under parametro.Id is
                // removed and the incoming list is inserted, so an empty list leaves the header
                // with no rows.
                parametro.Objetos.ForEach(p => p.ParametroId = parametro.Id);
                _todosOsParametroCobrancaObjeto.Remover(_todosOsParametroCobrancaObjeto.ObterPor(parametro.Id));
                _todosOsParametroCobrancaObjeto.Incluir(parametro.Objetos);

                if (parametroBoletoExistente == null)
                    _todosOsParametroCobrancaBoleto.Incluir(parametro.ParametroBoleto);
                else
                {
                    _todosOsParametroCobranca.Atualizar(parametro);
                    _todosOsParametroCobrancaBoleto.Atualizar(parametro.ParametroBoleto);
                }
                controle.Complete();
            }
        }

        public ParametroCobrancaBoleto ObterParametroBoletoPor(int empresaId, string usuarioNome)
        {
            return _todosOsParametroCobrancaBoleto.ObterPor(empresaId, usuarioNome);
        }

        /// <summary>
        /// Copies one user's stored settings to other companies and users through Salvar. Each copy
        /// gets the Id of any existing record at the target, or 0 when there is none.
        /// </summary>
        public void ReplicarParametros(List<UsuarioSbo> usuarios, ParametroCobranca parametro, bool replicarSomenteParaEmpresaAtual = false)
        {
            // The source is reloaded from storage by its company and user, so changes in the
            // passed object that were never saved are not replicated.
            parametro = ObterPor(parametro.EmpresaId, parametro.Usuario);

            // Targets are every local company of the connected database, or only the source
            // company when replicarSomenteParaEmpresaAtual is true. In that case the first loop
            // below saves nothing.
            var empresas = !replicarSomenteParaEmpresaAtual
                ? _servicoDeEmpresaLocal.ObterPor(_empresaDoSapConectada.CompanyDb)
                : new List<EmpresaLocal> { _servicoDeEmpresaLocal.ObterPor(parametro.EmpresaId) };

            // CODIGO PARA REPLICAR EM OUTRAS EMPRESAS    
          
            empresas.ForEach(empresa =>
            {
                 
                // The source company is skipped because the copy for the same user there would be
                // the source itself.
                if (empresa.Codigo == parametro.EmpresaId)              
                    return;
                   
                var parametroDoUsuarioEmpresa = ObterPor(empresa.Codigo, parametro.Usuario);
                var parametroBoletoDoUsuarioEmpresa = _todosOsParametroCobrancaBoleto.ObterPor(empresa.Codigo, parametro.Usuario);
                
                // Each target gets its own Copy2 result, and its header and boleto ids are then
                // set to the target's existing ids.
                var parametroCobrancaClonadoParaEmpresa = parametro.Copy2();
                parametroCobrancaClonadoParaEmpresa.EmpresaId = empresa.Codigo;
                parametroCobrancaClonadoParaEmpresa.Id = parametroDoUsuarioEmpresa?.Id ?? 0;
                parametroCobrancaClonadoParaEmpresa.ParametroBoleto.EmpresaId = empresa.Codigo;
                parametroCobrancaClonadoParaEmpresa.ParametroBoleto.Id = parametroBoletoDoUsuarioEmpresa?.Id ?? 0;

                Salvar(parametroCobrancaClonadoParaEmpresa);

            });

            // CODIGO PARA REPLICAR EM OUTROS USUARIOS
            empresas.ForEach(empresa =>
            {
                // Every listed user is saved into every target company, including the source
                // company. For example, three companies, one of them the source, with two users
                // give two saves in the first loop and six here.
                foreach (var usuario in usuarios)
                {
                    var parametroDoUsuarioEmpresa = ObterPor(empresa.Codigo, usuario.UsuarioCodigo);
                    var parametroBoletoDoUsuarioEmpresa = _todosOsParametroCobrancaBoleto.ObterPor(empresa.Codigo, usuario.UsuarioCodigo);
                    
                    var parametroCobrancaClonadoParaEmpresaUsuario = parametro.Copy2();
                    parametroCobrancaClonadoParaEmpresaUsuario.Usuario = usuario.UsuarioCodigo;
                    parametroCobrancaClonadoParaEmpresaUsuario.EmpresaId = empresa.Codigo;
                    parametroCobrancaClonadoParaEmpresaUsuario.Id = parametroDoUsuarioEmpresa?.Id ?? 0;
                    parametroCobrancaClonadoParaEmpresaUsuario.ParametroBoleto.UsuarioNome = usuario.UsuarioCodigo;
                    parametroCobrancaClonadoParaEmpresaUsuario.ParametroBoleto.EmpresaId = empresa.Codigo;
                    parametroCobrancaClonadoParaEmpresaUsuario.ParametroBoleto.Id = parametroBoletoDoUsuarioEmpresa?.Id ?? 0;

                    Salvar(parametroCobrancaClonadoParaEmpresaUsuario);
                }
            });
        }
    }
}
