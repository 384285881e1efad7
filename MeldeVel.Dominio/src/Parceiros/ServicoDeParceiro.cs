/*
 * Assembles partner records for electronic payment. It loads partners with their addresses,
 * municipality, fiscal data and contacts from the repositories, picks the default address for a
 * payment or delivery address type, and checks whether the address and tax identification are
 * complete. Bulk loads work in batches of 1000 codes and fill in each address's municipality
 * first, so the shared address picker only queries municipalities for its empty fallback address.
 * Searches turn a filter object into a list of injected filter instances whose properties are set
 * per call, so those instances carry values between calls on the same service. Both validation
 * methods write their chosen values back onto the partner they check.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Parceiros
{
    public class ServicoDeParceiro : IServicoDeParceiro
    {
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsEnderecosDoParceiro _todosOsEnderecos;
        private readonly ITodosOsDadosFiscaisDoParceiro _dadosFiscaisDoParceiro;
        private readonly ITodosOsMunicipios _todosOsMunicipios;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        /// <summary>
        /// ObterFiltros sets up these filter instances for each query. Their properties are
        /// overwritten on each call and stay set on this service afterwards, so a filter left out
        /// of one call still holds the value from an earlier call.
        /// </summary>
        private readonly IFiltroParceiroPorCodigo _filtroParceiroPorCodigo;
        private readonly IFiltroParceiroPorEmail _filtroParceiroPorEmail;
        private readonly IFiltroParceiroPorTelefone _filtroParceiroPorTelefone;
        private readonly IFiltroParceiroPorCelular _filtroParceiroPorCelular;
        private readonly IFiltroParceiroPorCnpjCpf _filtroParceiroPorCnpjCpf;
        private readonly IFiltroParceiroPorTipo _filtroParceiroPorTipo;
        private readonly IFiltroParceiroPorLimitarLinha _filtroParceiroPorLimitarLinha;
        private readonly IFiltroParceiroPorTotalPaginados _filtroParceiroPorTotalPaginados;
        private readonly IFiltroParceiroContatoPorParceiroCodigo _filtroParceiroContatoPorParceiroCodigo;
        private readonly IFiltroParceiroContatoPorEmail _filtroParceiroContatoPorEmail;
        private readonly IFiltroParceiroContatoPorTelefone _filtroParceiroContatoPorTelefone;
        private readonly IFiltroParceiroContatoPorCelular _filtroParceiroContatoPorCelular;
        private readonly IFiltroParceiroPorPessoaJuridica _filtroParceiroPorPessoaJuridica;
        private readonly IFiltroParceiroPorIdentificadores _filtroParceiroPorIdentificador;
        private readonly IFiltroParceiroPorDadosFiscais _filtroParceiroPorDadosFicais;

        public ServicoDeParceiro(ITodosOsParceiros todosOsParceiros,
            ITodosOsEnderecosDoParceiro todosOsEnderecos,
            ITodosOsDadosFiscaisDoParceiro dadosFiscaisDoParceiro,
            ITodosOsMunicipios todosOsMunicipios,
            ITodosOsParceiroContato todosOsParceiroContato,
            IFiltroParceiroPorCodigo filtroParceiroPorCodigo, 
            IFiltroParceiroPorEmail filtroParceiroPorEmail, 
            IFiltroParceiroPorTelefone filtroParceiroPorTelefone, 
            IFiltroParceiroPorCelular filtroParceiroPorCelular, 
            IFiltroParceiroPorCnpjCpf filtroParceiroPorCnpjCpf, 
            IFiltroParceiroPorTipo filtroParceiroPorTipo, 
            IFiltroParceiroPorLimitarLinha filtroParceiroPorLimitarLinha, 
            IFiltroParceiroPorTotalPaginados filtroParceiroPorTotalPaginados, 
            IFiltroParceiroContatoPorParceiroCodigo filtroParceiroContatoPorParceiroCodigo, 
            IFiltroParceiroContatoPorEmail filtroParceiroContatoPorEmail, 
            IFiltroParceiroContatoPorTelefone filtroParceiroContatoPorTelefone, 
            IFiltroParceiroContatoPorCelular filtroParceiroContatoPorCelular, 
            IFiltroParceiroPorPessoaJuridica filtroParceiroPorPessoaJuridica, 
            IFiltroParceiroPorIdentificadores filtroParceiroPorIdentificador, 
            IFiltroParceiroPorDadosFiscais filtroParceiroPorDadosFicais)
        {
            _todosOsParceiros = todosOsParceiros;
            _todosOsEnderecos = todosOsEnderecos;
            _dadosFiscaisDoParceiro = dadosFiscaisDoParceiro;
            _todosOsMunicipios = todosOsMunicipios;
            _todosOsParceiroContato = todosOsParceiroContato;
            _filtroParceiroPorCodigo = filtroParceiroPorCodigo;
            _filtroParceiroPorEmail = filtroParceiroPorEmail;
            _filtroParceiroPorTelefone = filtroParceiroPorTelefone;
            _filtroParceiroPorCelular = filtroParceiroPorCelular;
            _filtroParceiroPorCnpjCpf = filtroParceiroPorCnpjCpf;
            _filtroParceiroPorTipo = filtroParceiroPorTipo;
            _filtroParceiroPorLimitarLinha = filtroParceiroPorLimitarLinha;
            _filtroParceiroPorTotalPaginados = filtroParceiroPorTotalPaginados;
            _filtroParceiroContatoPorParceiroCodigo = filtroParceiroContatoPorParceiroCodigo;
            _filtroParceiroContatoPorEmail = filtroParceiroContatoPorEmail;
            _filtroParceiroContatoPorTelefone = filtroParceiroContatoPorTelefone;
            _filtroParceiroContatoPorCelular = filtroParceiroContatoPorCelular;
            _filtroParceiroPorPessoaJuridica = filtroParceiroPorPessoaJuridica;
            _filtroParceiroPorIdentificador = filtroParceiroPorIdentificador;
            _filtroParceiroPorDadosFicais = filtroParceiroPorDadosFicais;
        }

        /// <summary>
        /// Loads the partner, replaces its address list with only the addresses of the contract's
        /// address type, picks the default one, stores it on the partner as EnderecoPadraoPagamento
        /// and returns it.
        /// </summary>
        public EnderecoDoParceiro ObtemEnderecoDoParceiroParaPagamentoEletronico(ContratoBancarioDePagamento contratoBancario, string codigoDoParceiro)
        {
            var parceiro = _todosOsParceiros.ObterPor(codigoDoParceiro);
            // The picker below searches only parceiro.Enderecos, so this assignment must come
            // first.
            parceiro.Enderecos = _todosOsEnderecos.ObterPor(parceiro.Codigo, contratoBancario.TipoDeEnderecoEnum);
            parceiro.EnderecoPadraoPagamento = ObterEnderecoParaPagamentoEletronico(contratoBancario.TipoDeEnderecoEnum, parceiro);

            return parceiro.EnderecoPadraoPagamento;
        }

        /// <summary>
        /// Returns a new, empty EnderecoDoParceiro when no address matches, rather than null. It
        /// reads parceiro.Enderecos, so that list must be set before the call.
        /// </summary>
        private EnderecoDoParceiro ObterEnderecoParaPagamentoEletronico(TipoDeEnderecoEnum tipoDeEnderecoEnum, Parceiro parceiro)
        {
            // Any type other than Pagamento uses the partner's default delivery address code.
            var codigoDoEnderecoPadrao = tipoDeEnderecoEnum == TipoDeEnderecoEnum.Pagamento
                ? parceiro.CodigoDoEnderecoPadraoDePagamento
                : parceiro.CodigoDoEnderecoPadraoDeEntrega;

            // Built only so the matching below can compare against the CodigoDoTipoDeEndereco that
            // an address of this type reports; it is not returned.
            var novoEndereco = new EnderecoDoParceiro
            {
                TipoDeEnderecoEnum = tipoDeEnderecoEnum
            };

            // With a non-blank default code, only an address with that code and type is accepted,
            // and a miss yields an empty address instead of the first address of the type. With a
            // null or blank code, the first address of the type is taken. The blank check trims
            // the code, but the comparison uses the untrimmed code.
            var enderecoDoParceiro =
                codigoDoEnderecoPadrao?.Trim() != string.Empty && codigoDoEnderecoPadrao != null
                    ? parceiro.Enderecos.FirstOrDefault(e => e.CodigoDoEndereco == codigoDoEnderecoPadrao && e.CodigoDoTipoDeEndereco == novoEndereco.CodigoDoTipoDeEndereco) ?? new EnderecoDoParceiro()
                    : parceiro.Enderecos.FirstOrDefault(e => e.CodigoDoTipoDeEndereco == novoEndereco.CodigoDoTipoDeEndereco) ?? new EnderecoDoParceiro();

            // Keeps only the digits of the municipality code; a null code is treated as empty.
            var municipioDoEnderecoDoParceiro =
                (enderecoDoParceiro.CodigoDoMunicipio ?? "").RetornaSomenteNumeros();
            if (string.IsNullOrEmpty(municipioDoEnderecoDoParceiro))
            {
                // An empty result becomes "0", so the lookup always gets a number string, as
                // happens for the empty fallback address.
                municipioDoEnderecoDoParceiro = decimal.Zero.ToString("0");
            }

            // A municipality already on the address wins and skips the lookup. A failed lookup
            // leaves an empty Municipio, so callers can read it without null checks.
            enderecoDoParceiro.Municipio = enderecoDoParceiro.Municipio ??
                                           _todosOsMunicipios.ObterPor(municipioDoEnderecoDoParceiro) ??
                                           new Municipio();

            return enderecoDoParceiro;
        }

        /// <summary>
        /// Returns true only when the picked address has a non-blank municipality code, CEP,
        /// neighbourhood, street and state. The empty fallback address therefore fails.
        /// </summary>
        public bool ValidaEnderecoParaPagamentoEletronico(TipoDeEnderecoEnum tipoDeEnderecoEnum, Parceiro parceiro)
        {
            var enderecoParceiro = ObterEnderecoParaPagamentoEletronico(tipoDeEnderecoEnum, parceiro);

            if (enderecoParceiro == null)
                return false;

            // The picked address is stored on the partner whether or not it passes the check
            // below.
            parceiro.EnderecoPadraoPagamento = enderecoParceiro;

            var endereco = enderecoParceiro;

            return !string.IsNullOrWhiteSpace(endereco.CodigoDoMunicipio) &&
                         !string.IsNullOrWhiteSpace(endereco.Cep) &&
                         !string.IsNullOrWhiteSpace(endereco.Bairro) &&
                         !string.IsNullOrWhiteSpace(endereco.Logradouro) &&
                         !string.IsNullOrWhiteSpace(endereco.Estado);
        }

        /// <summary>
        /// Accepts a partner whose fiscal data has a CNPJ, a CPF or the foreign flag, or else one
        /// with a non-empty default fiscal identification.
        /// </summary>
        public bool ValidaCnpjParaPagamentoEletronico(Parceiro parceiro)
        {
            // A partner without fiscal data gets an empty DadosFiscaisDoParceiro, which is also
            // stored on it below.
            var dadosFiscais = parceiro.DadosFiscais ?? new DadosFiscaisDoParceiro();

            if (dadosFiscais == null && string.IsNullOrEmpty(parceiro.IdentificacaoFiscalPadrao))
                return false;

            parceiro.DadosFiscais = dadosFiscais;
            // Copies the CPF into Cnpj when Cnpj is blank. The same object was just assigned to
            // the partner, so the check below sees the copied value. Example: a blank Cnpj with
            // Cpf "123" makes Cnpj "123", and the method returns true.
            parceiro.DadosFiscais.Cnpj = !string.IsNullOrWhiteSpace(dadosFiscais.Cnpj) ? dadosFiscais.Cnpj : dadosFiscais.Cpf;

            var valido = !string.IsNullOrWhiteSpace(dadosFiscais.Cnpj) || !string.IsNullOrWhiteSpace(dadosFiscais.Cpf) || dadosFiscais.EhEstrangeiro;

            // With no usable CNPJ, CPF or foreign flag, the result depends only on
            // IdentificacaoFiscalPadrao.
            if (!valido)
                return !string.IsNullOrEmpty(parceiro.IdentificacaoFiscalPadrao);

            return true;
        }

        /// <summary>
        /// Works through the codes in batches of 1000, so each repository call receives at most
        /// 1000 codes, and the results of each batch are appended in turn. Codes with no partner
        /// are simply absent. An empty code list returns an empty list without any query.
        /// </summary>
        public List<Parceiro> ObterParceirosComEnderecoEDadosFiscais(TipoDeEnderecoEnum tipoDeEnderecoEnum, List<string> parceirosCodigos)
        {
            var i = 0;
            var parceiros = new List<Parceiro>();

            while (i < parceirosCodigos.Count)
            {
                // Example: 2500 codes give batches of 1000, 1000 and 500; i advances by each batch
                // size and reaches 2500, which ends the loop.
                var listaDeCodigos = parceirosCodigos.Skip(i).Take(1000).ToList();
                i += listaDeCodigos.Count();

                var listaDeParceiros = _todosOsParceiros.ObterTodosPor(listaDeCodigos);
                var listaDeEnderecosDosParceiros = _todosOsEnderecos.ObterTodosPor(listaDeCodigos, tipoDeEnderecoEnum);
                // Builds distinct, trimmed, digits-only municipality codes so each municipality is
                // queried once per batch. Blank or non-numeric codes are left out.
                var municipiosCodigos = listaDeEnderecosDosParceiros
                    .Where(x => !string.IsNullOrWhiteSpace(x.CodigoDoMunicipio) &&
                                x.CodigoDoMunicipio?.Trim().EhSomenteNumeros() == true)
                    .GroupBy(x => x.CodigoDoMunicipio).Select(s => s.Key.Trim()).ToList();
                // Skips the municipality query when no address has a usable code.
                var listaDeMunicipios = municipiosCodigos.Any() ? _todosOsMunicipios.ObterTodosPor(municipiosCodigos) : new List<Municipio>();
                var listaDeContatos = _todosOsParceiroContato.ObterTodosPor(listaDeCodigos, true);

                foreach (var enderecosParceiro in listaDeEnderecosDosParceiros)
                {
                    // Null or non-numeric codes get an empty Municipio instead of a lookup.
                    // Because every address gets a Municipio here,
                    // ObterEnderecoParaPagamentoEletronico keeps these values instead of querying
                    // for each partner.
                    if (enderecosParceiro.CodigoDoMunicipio == null || enderecosParceiro.CodigoDoMunicipio?.Trim().EhSomenteNumeros() == false)
                    {
                        enderecosParceiro.Municipio = new Municipio();
                        continue;
                    }
                    // Matches on the trimmed code. A code with no municipality in this batch's
                    // results also gets an empty Municipio.
                    enderecosParceiro.Municipio = listaDeMunicipios.FirstOrDefault(m => m.Codigo == ((string.IsNullOrWhiteSpace(enderecosParceiro.CodigoDoMunicipio?.Trim()) || enderecosParceiro.CodigoDoMunicipio == null) ? "" : enderecosParceiro.CodigoDoMunicipio.Trim())) ?? new Municipio();
                }

                // Fiscal data is always fetched for the Entrega address type, whatever type was
                // requested. Each partner takes the first matching record, or null.
                var listaDeDadosFiscaisDosParceiros = _dadosFiscaisDoParceiro.ObterTodosPor(listaDeCodigos, TipoDeEnderecoEnum.Entrega);

                listaDeParceiros.ForEach(p =>
                {
                    // Enderecos must be assigned before the picker runs, because the picker
                    // searches only this list.
                    p.Enderecos = listaDeEnderecosDosParceiros.Where(e => e.CodigoDoParceiro == p.Codigo).ToList();
                    p.EnderecoPadraoPagamento = ObterEnderecoParaPagamentoEletronico(tipoDeEnderecoEnum, p);
                    p.DadosFiscais = listaDeDadosFiscaisDosParceiros.FirstOrDefault(d =>
                        d.CodigoDoParceiro == p.Codigo && d.TipoDeEnderecoEnum == TipoDeEnderecoEnum.Entrega);
                    // Contacts come from the same batch query and are matched by partner code.
                    p.Contatos = listaDeContatos.Where(c => c.ParceiroCodigo == p.Codigo).ToList();
                });

                parceiros.AddRange(listaDeParceiros);
            }

            return parceiros;
        }

        public List<Parceiro> ObterPorTipo(TipoDeParceiro tipoDeParceiro, string bancoDeDados = null)
        {
            return _todosOsParceiros.ObterPorTipo(tipoDeParceiro, bancoDeDados);
        }

        /// <summary>
        /// Uses the same 1000-code batching as ObterParceirosComEnderecoEDadosFiscais, but attaches
        /// only contacts.
        /// </summary>
        public List<Parceiro> ObterParceirosComContatos(List<string> parceirosCodigos)
        {
            var i = 0;
            var parceiros = new List<Parceiro>();

            while (i < parceirosCodigos.Count)
            {
                var listaDeCodigos = parceirosCodigos.Skip(i).Take(1000).ToList();
                i += listaDeCodigos.Count();
                var listaDeParceiros = _todosOsParceiros.ObterTodosPor(listaDeCodigos);
                var listaDeContatos = _todosOsParceiroContato.ObterTodosPor(listaDeCodigos, true);

                listaDeParceiros.ForEach(p =>
                {
                    p.Contatos = listaDeContatos.Where(c => c.ParceiroCodigo == p.Codigo).ToList();
                });

                parceiros.AddRange(listaDeParceiros);
            }

            return parceiros;
        }

        /// <summary>
        /// The repository receives the two paging filters plus one filter for each criterion set in
        /// filtro.
        /// </summary>
        public List<Parceiro> ObterPor(FiltroParceiro filtro)
        {
            var filtros = ObterFiltros(filtro);
            return _todosOsParceiros.ObterPor(filtros.ToArray());
        }

        public List<Parceiro> ObterPorCodigos(List<string> codigos)
        {
            return _todosOsParceiros.ObterTodosPor(codigos);
        }

        /// <summary>
        /// Paging filters are always added first. Each other criterion is added only when filled: a
        /// non-empty string, the legal-entity flag, a non-empty list, or a type other than
        /// NaoDefinido. Each added filter is one of the shared injected instances with its value
        /// set in place.
        /// </summary>
        private List<IFiltroParceiro> ObterFiltros(FiltroParceiro filtro)
        {
            var filtros = new List<IFiltroParceiro>();

            // Paging values are copied as they are, even when zero, because both paging filters
            // are always sent.
            _filtroParceiroPorTotalPaginados.RegistrosPaginados = filtro.PularLinhas;
            _filtroParceiroPorLimitarLinha.LimiteRegistro = filtro.LimitarLinha;

            filtros.Add(_filtroParceiroPorTotalPaginados);

            filtros.Add(_filtroParceiroPorLimitarLinha);

            if (!string.IsNullOrEmpty(filtro.Codigo))
            {
                _filtroParceiroPorCodigo.Codigo = filtro.Codigo;
                filtros.Add(_filtroParceiroPorCodigo);
            }

            if (!string.IsNullOrEmpty(filtro.Email))
            {
                _filtroParceiroPorEmail.Email = filtro.Email;
                filtros.Add(_filtroParceiroPorEmail);
            }

            if (!string.IsNullOrEmpty(filtro.Telefone))
            {
                _filtroParceiroPorTelefone.Telefone = filtro.Telefone;
                filtros.Add(_filtroParceiroPorTelefone);
            }

            if (!string.IsNullOrEmpty(filtro.Celular))
            {
                _filtroParceiroPorCelular.Celular = filtro.Celular;
                filtros.Add(_filtroParceiroPorCelular);
            }

            if (!string.IsNullOrEmpty(filtro.CnpjCpf))
            {
                _filtroParceiroPorCnpjCpf.CnpjCpf = filtro.CnpjCpf;
                filtros.Add(_filtroParceiroPorCnpjCpf);
            }

            // This filter has no value to set; adding it to the list is enough to apply it.
            if (filtro.PessoaJurica)
            {
                filtros.Add(_filtroParceiroPorPessoaJuridica);
            }

            // IdentificadoresExtrato and CnpjsCpfsSemFormato are read with Any(), so the filter
            // object must provide non-null lists.
            if (filtro.IdentificadoresExtrato.Any())
            {
                _filtroParceiroPorIdentificador.Identificadores = filtro.IdentificadoresExtrato;
                filtros.Add(_filtroParceiroPorIdentificador);
            }

            if (filtro.CnpjsCpfsSemFormato.Any())
            {
                _filtroParceiroPorDadosFicais.CnpjsCpfsSemFormato = filtro.CnpjsCpfsSemFormato;
                filtros.Add(_filtroParceiroPorDadosFicais);
            }

            // NaoDefinido means no type restriction, so the type filter is left out.
            if (filtro.Tipo == TipoDeParceiro.NaoDefinido) return filtros;
            _filtroParceiroPorTipo.Tipo = filtro.Tipo;
            filtros.Add(_filtroParceiroPorTipo);

            return filtros;
        }

        /// <summary>
        /// Unlike partner searches, contact searches add no paging filters. An empty filter passes
        /// an empty array to the repository.
        /// </summary>
        public List<ParceiroContato> ObterContatosPor(FIltroParceiroContato filtro)
        {
            var filtros = ObterFiltros(filtro);
            return _todosOsParceiroContato.ObterPor(filtros.ToArray());
        }

        public ParceiroContato ObterContatoPor(int contatoId)
        {
            return _todosOsParceiroContato.ObterPor(contatoId);
        }

        private List<IFiltroParceiroContato> ObterFiltros(FIltroParceiroContato filtro)
        {
            var filtros = new List<IFiltroParceiroContato>();

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtroParceiroContatoPorParceiroCodigo.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(_filtroParceiroContatoPorParceiroCodigo);
            }

            if (!string.IsNullOrEmpty(filtro.Email))
            {
                _filtroParceiroContatoPorEmail.Email = filtro.Email;
                filtros.Add(_filtroParceiroContatoPorEmail);
            }

            if (!string.IsNullOrEmpty(filtro.Celular))
            {
                _filtroParceiroContatoPorCelular.Celular = filtro.Celular;
                filtros.Add(_filtroParceiroContatoPorCelular);
            }

            // Telefone is checked last; when it is empty, the list built so far is returned.
            if (string.IsNullOrEmpty(filtro.Telefone)) return filtros;
            _filtroParceiroContatoPorTelefone.Telefone = filtro.Telefone;
            filtros.Add(_filtroParceiroContatoPorTelefone);

            return filtros;
        }

        public List<Parceiro> ObterPorCnpj(List<string> cnpjs)
        {
            return _todosOsParceiros.ObterListaPorCnpj(cnpjs);
        }
        
        public void Incluir(Parceiro parceiro)
        {
            _todosOsParceiros.Incluir(parceiro);
        }

        public void Remover(Parceiro parceiro)
        {
            _todosOsParceiros.Remover(parceiro);
        }
    }
}
