/*
 * Manages the renegotiation settings of each company and the text built from them. Saving
 * validates the settings, trims the journal note, stores or removes the logo file, and then
 * inserts or updates the record. A company may have only one settings record. Reads add the logo
 * file, and sometimes the report layout and a company label for combos. The journal note is built
 * by replacing {Field} placeholders in a template with values from a renegotiation, and the result
 * is then cut to a length limit. Report layouts are read through the same layout repository used
 * elsewhere.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros
{
    public class ServicoDeRenegociacaoParametro : IServicoDeRenegociacaoParametro
    {
        private readonly IValidator<RenegociacaoParametro> _validadorRenegociacaoParametro;
        private readonly ITodasAsRenegociacaoParametro _todasAsRenegociacaoParametro;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IServicoDeArquivoCobranca _servicoDeArquivoCobranca;
        private readonly ITodasAsRenegociacaoLayoutRelatorio _todasAsRenegociacaoLayoutReletorio;
        private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
        /// <summary>
        /// Marks a new record (Codigo) and a missing or cleared logo (LogoId and its size).
        /// </summary>
        private const int ValorZero = 0;

        public ServicoDeRenegociacaoParametro(IValidator<RenegociacaoParametro> validadorRenegociacaoParametro,
            ITodasAsRenegociacaoParametro todasAsRenegociacaoParametro,
            IDataDoServidor dataDoServidor,
            IServicoDeArquivoCobranca servicoDeArquivoCobranca,
            ITodasAsRenegociacaoLayoutRelatorio todasAsRenegociacaoLayoutReletorio,
            ITodasAsEmpresaLocal todasAsEmpresaLocal)

        {
            _validadorRenegociacaoParametro = validadorRenegociacaoParametro;
            _todasAsRenegociacaoParametro = todasAsRenegociacaoParametro;
            _dataDoServidor = dataDoServidor;
            _servicoDeArquivoCobranca = servicoDeArquivoCobranca;
            _todasAsRenegociacaoLayoutReletorio = todasAsRenegociacaoLayoutReletorio;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
        }

        /// <summary>
        /// Throws FluentValidation's ValidationException on invalid input before anything is
        /// stored. The existing record for the same EmpresaId is loaded first so a second insert
        /// for that company can be refused.
        /// </summary>
        public void Salvar(RenegociacaoParametro renegociacaoParametro)
        {
            _validadorRenegociacaoParametro.ValidateAndThrow(renegociacaoParametro);
            RenegociacaoParametro _renegociacaoParametro = _todasAsRenegociacaoParametro.ObterPor(renegociacaoParametro.EmpresaId);

            // Notes of 450 characters or more are cut to their first 449; for example a
            // 500-character note keeps characters 0 through 448.
            if (renegociacaoParametro.ObservacaoDoDiario != null && !(renegociacaoParametro.ObservacaoDoDiario.Length < 450))
                renegociacaoParametro.ObservacaoDoDiario = renegociacaoParametro.ObservacaoDoDiario.Substring(0, 449);

            // The logo is handled before the insert or update, so LogoId already holds the saved
            // file's id when the record is written.
            SalvarLogoCasoNecessario(renegociacaoParametro);

            if (renegociacaoParametro.Codigo == ValorZero)
            {
                // A Codigo of zero means insert, which is refused when that company already has a
                // settings record.
                if (_renegociacaoParametro != null) throw new Exception("Parâmetros para empresa já configurado!");

                renegociacaoParametro.DataCadastro = _dataDoServidor.DataAgora();
                renegociacaoParametro.Codigo = _todasAsRenegociacaoParametro.Adicionar(renegociacaoParametro);
            }
            else
            {
                _todasAsRenegociacaoParametro.Atualizar(renegociacaoParametro);
            }
        }

        /// <summary>
        /// An empty path with an existing LogoId means the logo was cleared: the file is removed
        /// and the id and size are reset to zero. Any non-empty path is read as a file and saved,
        /// and the returned id replaces LogoId. A null path matches neither branch, so the logo is
        /// left unchanged.
        /// </summary>
        private void SalvarLogoCasoNecessario(RenegociacaoParametro renegociacaoParametro)
        {
            if (string.Empty.Equals(renegociacaoParametro.DiretorioENomeLogo) && renegociacaoParametro.LogoId > ValorZero)
            {
                _servicoDeArquivoCobranca.Remover(renegociacaoParametro.LogoId);
                renegociacaoParametro.LogoId = ValorZero;
                renegociacaoParametro.LogoAltura = ValorZero;
                renegociacaoParametro.LogoLargura = ValorZero;
            }
            else if (!string.IsNullOrEmpty(renegociacaoParametro.DiretorioENomeLogo))
            {
                ArquivoCobranca arquivoLido = _servicoDeArquivoCobranca.LerArquivo(renegociacaoParametro.DiretorioENomeLogo);

                // Carries the current LogoId (zero when there is none) into the file record handed
                // to Salvar.
                arquivoLido.Codigo = renegociacaoParametro.LogoId;
                renegociacaoParametro.LogoId = _servicoDeArquivoCobranca.Salvar(arquivoLido);
            }
        }

        /// <summary>
        /// Looks up by record code and attaches the logo file only when LogoId is positive; the
        /// report layout is not loaded here.
        /// </summary>
        public RenegociacaoParametro Obter(int codigo)
        {
            RenegociacaoParametro renegociacaoParametro = _todasAsRenegociacaoParametro.Obter(codigo);
            if (renegociacaoParametro != null && renegociacaoParametro.LogoId > ValorZero)
                renegociacaoParametro.LogoEmpresa = _servicoDeArquivoCobranca.ObterPor(renegociacaoParametro.LogoId);
            return renegociacaoParametro;
        }

        /// <summary>
        /// Looks up by company. When found, it attaches the logo file and the report layout, each
        /// only when its id is positive. A null result is still passed to PreencherCombos, which
        /// skips it.
        /// </summary>
        public RenegociacaoParametro ObterPor(int empresaId, bool preencherCombos = false)
        {
            RenegociacaoParametro renegociacaoParametro = _todasAsRenegociacaoParametro.ObterPor(empresaId);
            if (renegociacaoParametro != null && renegociacaoParametro.LogoId > ValorZero)
                renegociacaoParametro.LogoEmpresa = _servicoDeArquivoCobranca.ObterPor(renegociacaoParametro.LogoId);
            if (renegociacaoParametro != null && renegociacaoParametro.LayoutReletorioId > ValorZero)
                renegociacaoParametro.LayoutRelatorio = _todasAsRenegociacaoLayoutReletorio.ObterPor(renegociacaoParametro.LayoutReletorioId);

            PreencherCombos(preencherCombos, new List<RenegociacaoParametro>() { renegociacaoParametro });
            return renegociacaoParametro;
        }

        public List<RenegociacaoParametro> ObterTodos(bool preencherCombos = false)
        {
            List<RenegociacaoParametro> renegociacaoParametros = _todasAsRenegociacaoParametro.ObterTodos();
            PreencherCombos(preencherCombos, renegociacaoParametros);

            return renegociacaoParametros;
        }

        /// <summary>
        /// Does nothing unless asked or when the list is empty. Otherwise it loads all companies
        /// once and labels each non-null parameter as "code - name". A company id with no match
        /// gives " - ".
        /// </summary>
        private void PreencherCombos(bool preencherCombos, List<RenegociacaoParametro> parametros)
        {
            if (!preencherCombos)
                return;

            if (!parametros.Any())
                return;

            List<EmpresaLocal> empresas = _todasAsEmpresaLocal.ObterTodas();
            parametros.ForEach(p =>
            {
                if (p == null)
                    return;

                EmpresaLocal empresa = empresas.FirstOrDefault(x => x.Codigo == p.EmpresaId);
                // For example, company 3 named Matriz gives "3 - Matriz".
                p.EmpresaDescricao = $"{empresa?.Codigo} - {empresa?.NomeDaEmpresa}";
            });
        }

        /// <summary>
        /// When comLogoDaEmpresa is set, the logo is fetched by LogoId for every returned
        /// parameter, one call each.
        /// </summary>
        public List<RenegociacaoParametro> ObterTodosPor(List<int> empresaIds, bool comLogoDaEmpresa = false)
        {
            List<RenegociacaoParametro> renegociacaoParametros = _todasAsRenegociacaoParametro.ObterTodosPor(empresaIds);

            if (comLogoDaEmpresa)
                renegociacaoParametros.ForEach(p => p.LogoEmpresa = _servicoDeArquivoCobranca.ObterPor(p.LogoId));

            return renegociacaoParametros;
        }

        /// <summary>
        /// The keys are the placeholder names a journal template can use, written in braces, such
        /// as {Codigo}.
        /// </summary>
        public Dictionary<string, object> ObterCamposParaObservacaoNoDiario(Renegociacao renegociacao)
        {
            return new Dictionary<string, object>()
            {
                { "CodigoParceiro", renegociacao.CodigoParceiro },
                { "NomeParceiro", renegociacao.NomeParceiro },
                { "Codigo", renegociacao.Codigo },
                { "Data", renegociacao.Data },
                { "FilialId", renegociacao.FilialId },
            };
        }

        /// <summary>
        /// Trims the template and then replaces each known placeholder with its value. For example,
        /// "Parceiro {NomeParceiro} - {Codigo}" with code 12 gives "Parceiro &lt;name&gt; - 12".
        /// Placeholders that are not known stay as written.
        /// </summary>
        public string ObterObservacaoDiario(Renegociacao renegociacao, string template)
        {
            string retorno = template.Trim();
            var campos = ObterCamposParaObservacaoNoDiario(renegociacao);
            foreach (var campo in campos)
            {
                // Turns a key into its brace form: "CodigoParceiro" becomes "{CodigoParceiro}".
                string campoPesquisa = "{0}".Replace("0", campo.Key ?? "");
                retorno = retorno.Replace(campoPesquisa ?? "", ObterValor(campo.Value) ?? "");
            }

            // Text whose trimmed length reaches LimiteCampoDiario50Caracters is cut to its first
            // LimiteCampoDiario49Caracters characters.
            if (retorno?.Trim().Length >= Renegociacao.Limites.LimiteCampoDiario50Caracters)
                retorno = retorno.Substring(0, Renegociacao.Limites.LimiteCampoDiario49Caracters);

            return retorno;
        }

        public void RemoverPor(int codigo)
        {
            _todasAsRenegociacaoParametro.RemoverPor(codigo);
        }

        /// <summary>
        /// Dates go through ConverteDataParaString and other values through ToString; null becomes
        /// an empty string, so the placeholder is removed.
        /// </summary>
        private string ObterValor(object campoValor)
        {
            if (campoValor == null)
                return string.Empty;
            Type tipo = campoValor.GetType();
            if (tipo == typeof(DateTime))
                return campoValor.To<DateTime>().ConverteDataParaString();
            else
                return campoValor.ToString();
        }

        public List<RenegociacaoLayoutRelatorio> ObterTodosOsLayoutRelatorio()
        {
            return _todasAsRenegociacaoLayoutReletorio.ObterTodas();
        }

        public RenegociacaoLayoutRelatorio ObterLayoutRelatorioPor(int layoutCodigo)
        {
            return _todasAsRenegociacaoLayoutReletorio.ObterPor(layoutCodigo);
        }
    }

}
