/*
 * Resolves branches, mostly by delegating to the branch repository, and builds a bank entity for a
 * branch. When multi-branch is enabled in the SAP settings, the entity comes from the branch
 * record. Otherwise the single company's details are converted into a Filial and go through the
 * same filling step. The general parameter, read once in the constructor, decides which name goes
 * on the entity and whether a user's branch list is limited to the branches assigned to that user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Filiais
{
    public class ServicoDeFilial : IServicoDeFilial
    {
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly ITodosAsInscricaoEstadualFilial _todosAsInscricaoEstadualFilial;
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
        private readonly MeldeVel.Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodasFilialUsuario _todasFilialUsuario;

        /// <summary>
        /// Read once at construction and never null, because a missing parameter is replaced by a
        /// default instance; later changes to the stored parameters are not seen by this instance.
        /// </summary>
        private readonly ParametroGeral _parametroGeral;

        public ServicoDeFilial(ITodasAsFiliais todasAsFiliais, ITodosAsInscricaoEstadualFilial todosAsInscricaoEstadualFilial, IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap, MeldeVel.Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa detalhesDaEmpresa, ITodosOsParametrosGerais todosOsParametrosGerais, ITodasFilialUsuario todasFilialUsuario)
        {
            _todasAsFiliais = todasAsFiliais;
            _todosAsInscricaoEstadualFilial = todosAsInscricaoEstadualFilial;
            _servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todasFilialUsuario = todasFilialUsuario;
            _parametroGeral = todosOsParametrosGerais.Obter() ?? new ParametroGeral();
        }

        public List<Filial> ObterTodas(string bancoDeDados = null)
        {
            return _todasAsFiliais.ObterTodas(bancoDeDados);
        }

        public Filial ObterPor(int codigo)
        {
            return _todasAsFiliais.ObterPor(codigo);
        }

        public Filial ObterPor(int codigo, string bancoDeDados)
        {
            return _todasAsFiliais.ObterPor(codigo, bancoDeDados);
        }

        public List<Filial> ObterSomenteComCnpjECpf()
        {
            return _todasAsFiliais.ObterSomenteComCnpjECpf();
        }

        /// <summary>
        /// Throws when multi-branch is on and the code has no branch, or when the branch has
        /// neither CNPJ nor CPF; the company path has no such check.
        /// </summary>
        public EntidadeBancaria ObterEntidadeFilial(int codigoFilial, string codigoCei, bool utilizarNomeDaFilial = false)
        {
            var entidadeBancaria = new EntidadeBancaria();
            // Loaded before the branch choice because both paths match the state registration
            // against the resolved branch.
            var inscricoes = _todosAsInscricaoEstadualFilial.ObterPor(codigoFilial);
            if (_servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
            {
                var filial = _todasAsFiliais.ObterPor(codigoFilial);
                if (filial == null)
                    throw new Exception(string.Format("Não foi encontrado filial cadastrada no SAP com o código {0}", codigoFilial));

                if (string.IsNullOrEmpty(filial.Cnpj) && string.IsNullOrEmpty(filial.Cpf))
                    throw new Exception("CNPJ / CPF não informado no cadastro de filial do SAP");

                PreencherDadosDaEntidade(entidadeBancaria, filial, inscricoes, utilizarNomeDaFilial);
            }
            else
            {
                var empresa = _detalhesDaEmpresa.Obter();
                PreencherDadosDaEntidade(entidadeBancaria, empresa.ConvertEmpresaEmFilial(), inscricoes, utilizarNomeDaFilial);
            }

            // A null or empty CEI leaves CodigoCei as the new entity holds it.
            if (!string.IsNullOrEmpty(codigoCei))
                entidadeBancaria.CodigoCei = codigoCei;

            return entidadeBancaria;
        }

        private void PreencherDadosDaEntidade(EntidadeBancaria entidadeBancaria, Filial filial, List<InscricaoEstadualFilial> inscricaoEstadualFiliais, bool utilizarNomeDaFilial)
        {
            // The branch's PessoaFisica decides both the inscription type and whether CPF or CNPJ
            // is copied.
            entidadeBancaria.TipoDeInscricao = filial.PessoaFisica ? EnumTipoDeInscricaoGenerico.PessoaFisica : EnumTipoDeInscricaoGenerico.PessoaJuridica;
            entidadeBancaria.CnpjCpf = (!filial.PessoaFisica ? filial.Cnpj : filial.Cpf) ?? "";
            entidadeBancaria.ComplementoDoEndereco = filial.Complemento ?? "";
            // Null parts join as empty text: "Rua" and "Central" give "Rua Central", and a null
            // type gives "Central".
            entidadeBancaria.Endereco = (filial.TipoDoEndereco + " " + filial.Endereco).Trim();
            entidadeBancaria.NumeroDoEndereco = filial.Numero ?? "";
            entidadeBancaria.BairroDoFavorecido = filial.Bairro ?? "";
            entidadeBancaria.Cidade = filial.Cidade ?? "";

            entidadeBancaria.Uf = filial.Uf ?? "";
            entidadeBancaria.Cep = filial.Cep ?? "";
            entidadeBancaria.Pais = filial.Pais ?? "";

            var nome = string.Empty;
            // The fantasy-name options take AliasName and the company-name options take
            // NomeDaFilial; any other value leaves the empty string.
            switch (_parametroGeral.OrigemNomeFilialEnum)
            {
                case OrigemNomeFilialEnum.NomeFantasia:
                    nome = filial.AliasName?.Trim();
                    break;
                case OrigemNomeFilialEnum.NomeRazaoSocial:
                    nome = filial.NomeDaFilial?.Trim();
                    break;
                case OrigemNomeFilialEnum.NomeRazaoSocialFantasiaDocRazao:
                    nome = filial.NomeDaFilial?.Trim();
                    break;
                case OrigemNomeFilialEnum.NomeRazaoSocialFantasiaDocFantasia:
                    nome = filial.AliasName?.Trim();
                    break;
            }

            // Replaces the parameter's choice with NomeDaFilial, whatever the parameter says.
            if (utilizarNomeDaFilial)
            {
                nome = filial.NomeDaFilial?.Trim();
            }

            // The ?. reads above give null for a missing name, so this keeps Nome non-null.
            entidadeBancaria.Nome = nome ?? "";

            // Takes the first registration that matches both the branch code and the UF, so a
            // branch registered in several states gets only its own state's number; no match gives
            // an empty string.
            entidadeBancaria.InscricaoEstadual = inscricaoEstadualFiliais
                .FirstOrDefault(c => c.FilialId == filial.Codigo && c.Uf == filial.Uf)?.NumeroInscricao ?? "";
        }

        /// <summary>
        /// Returns only active branches. With ExibirSomenteTituloFilialUsuario set, they are
        /// further limited to the codes assigned to the user, so a user with no assignments gets an
        /// empty list.
        /// </summary>
        public List<Filial> ObterPorUsuario(string usuarioCodigo, string bancoDeDados = null)
        {
            var filiais = _todasAsFiliais.ObterTodas(bancoDeDados).Where(f => f.Ativa).ToList();
            if (_parametroGeral != null && _parametroGeral.ExibirSomenteTituloFilialUsuario)
            {
                var filiaisUsuario = _todasFilialUsuario.ObterPor(usuarioCodigo);
                filiais = filiais.Where(x => filiaisUsuario.Select(fu => fu.FilialCodigo).ToList().Contains(x.Codigo)).ToList();
            }

            return filiais;
        }
    }
}
