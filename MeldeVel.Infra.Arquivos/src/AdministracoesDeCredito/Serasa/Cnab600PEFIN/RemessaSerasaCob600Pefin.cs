/*
 * Builds the ordered record list for a Serasa PEFIN CNAB600 remittance file, which a FileHelpers
 * MultiRecordEngine then writes. The list holds one header, then one detail per credit transaction
 * (each optionally followed at once by its complementary record), then one trailer. The private
 * SequencialRegistros counter is shared by every record builder, and each builder pre-increments
 * it. The order of calls therefore sets the sequence numbers: the header gets 1, the first detail
 * 2, and so on. The class never resets the counter, so a second generation on the same instance
 * continues from the previous count.
 */
using System.Collections;
using System.Collections.Generic;
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{
    public class RemessaSerasaCob600Pefin : BaseGerarArquivoRemessaAdminCredito
    {
        /// <summary>
        /// Written into the header's CodigoDeEnvioDeArquivo.
        /// </summary>
        private const string FixoEntrada = "E";

        /// <summary>
        /// Marker placed on each detail when complementary records are enabled; otherwise the
        /// detail field is null.
        /// </summary>
        private const string CodRegistroCompl = "S";

        /// <summary>
        /// Splits the cedente's CNPJ. The header takes the first 8 digits and each detail takes the
        /// rest. For example, "12345678000195" gives "12345678" and "000195".
        /// </summary>
        private const int TamanhoRaizCnpj = 8;

        /// <summary>
        /// Running record number shared by header, details, complements and trailer.
        /// </summary>
        private int SequencialRegistros { get; set; }

        public RemessaSerasaCob600Pefin()
        {
            LayoutBancario = new SerasaCob600LayoutPefin();
        }

        /// <summary>
        /// Registers the four record classes the list can contain. The order of lines in the output
        /// comes from the list built by CrieListaDeRegistros, not from this argument order.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(SerasaCob600TrailerPefin), typeof(SerasaCob600HeaderPefin), typeof(SerasaCob600DetalhePefin), typeof(SerasaCob600DetalheComplementarPefin));


        /// <summary>
        /// Header, details and trailer must be added in this order, because each builder takes the
        /// next counter value as it runs.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var transacaoAnaliseCredito in AdministracaoCredito.TransacoesAnaliseCredito)
            {
                var detalhe = ObterRegistroDetalhe(transacaoAnaliseCredito);
                listaDeRegistros.Add(detalhe);

                // This is one flag for the whole file. When it is set, every transaction takes two
                // sequence numbers, its detail and then its complement.
                if (!AdministracaoCredito.GerarRegistroComplementar) continue;

                var detalheComplementar = ObterRegistroDetalheComplementar(transacaoAnaliseCredito);
                listaDeRegistros.Add(detalheComplementar);
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private SerasaCob600HeaderPefin ObterRegistroHeaderArquivo()
        {
            // Substring(0, 8) only guards against a null document; a cleaned document shorter than
            // 8 characters throws. An 11-digit CPF would give its first 8 digits.
            var header = new SerasaCob600HeaderPefin
            {
                CnpjEmpresa = AdministracaoCredito.Cedente.CnpjCpf?.RemovaSimbolos()?.Substring(0, TamanhoRaizCnpj),
                DataDaGeracao = AdministracaoCredito.DataGeracao,
                TelefoneInstituicao = AdministracaoCredito.Cedente.Telefone.RemovaSimbolos().RemovaEspacos(),
                RamalTelefone = AdministracaoCredito.OutrasInformacoes1,
                NomeDoContato = AdministracaoCredito.Cedente.Nome.EmMaisculo().RemovaSimbolos().RemovaAcentos(),
                NumeroDaRemessa = AdministracaoCredito.NumeroRemessa,
                CodigoDeEnvioDeArquivo = FixoEntrada,
                SequencialDoArquivo = ++SequencialRegistros
            };
            return header;
        }

        private object ObterRegistroDetalheComplementar(TransacaoAnaliseCredito documento)
        {
            var detalheComplementar = new SerasaCob600DetalheComplementarPefin
            {
                EmailDevedor = documento.Sacado.EnderecoDeEmail,
                NumeroCelular = documento.Sacado.Celular?.RemovaSimbolos().RemovaEspacos(),
                SequencialDoArquivo = ++SequencialRegistros
            };

            return detalheComplementar;
        }

        private SerasaCob600DetalhePefin ObterRegistroDetalhe(TransacaoAnaliseCredito documento)
        {
            // Only the rightmost 16 characters are kept. A 20-character value drops its first 4.
            string numeroContrato = documento.NossoNumero;

            if (numeroContrato.Length > 16)
            {
                numeroContrato = numeroContrato.Substring(numeroContrato.Length - 16);
            }

            var detalhe = new SerasaCob600DetalhePefin
            {
                FilialEDvCnpjEmpresa = AdministracaoCredito.Cedente.CnpjCpf?.RemovaSimbolos()?.Substring(TamanhoRaizCnpj),
                DataOCorrencia = documento.DataVencimento.ToString("yyyyMMdd"),
                DataTerminoContrato = documento.DataVencimento.ToString("yyyyMMdd"),
                CodigoNaturesa = "NF",
                TipoPessoa = ObterTipoPessoa(documento.Sacado.TipoDeInscricao).RemovaSimbolos(),
                TipoPrimeiroDocto = ObterTipoDocumento(documento.Sacado.TipoDeInscricao),
                PrimeiroDocPrincipal = documento.Sacado.CnpjCpf?.RemovaSimbolos(),
                MotivoBaixa = documento.OcorrenciaCodigo,
                NomeDevedor = documento.Sacado.Nome?.RemovaSimbolos().RemovaAcentos(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Bairro = documento.Sacado.BairroDoFavorecido.RemovaSimbolos().RemovaAcentos(),
                SiglaUf = documento.Sacado.Uf.RemovaSimbolos().RemovaAcentos(),
                CodigoPostal = documento.Sacado.Cep.RemovaSimbolos(),
                Valor = documento.ValorCompromisso,
                NumContrato = numeroContrato,
                NossoNumero = documento.DocumentoId,
                TelefoneDevedor = documento.Sacado.Telefone?.RemovaSimbolos().RemovaEspacos().PadLeft(13, '0'),
                SequencialDoArquivo = ++SequencialRegistros,
                CodigoOperacao = documento.CodigoOperacao == EnumTipoDeOperacao.Inclusao.To<int>() ? "I" : "E",
                DataCompromisso = documento.DataVencimento.ToString("yyyyMMdd"),
                GerarRegistroComplementar = AdministracaoCredito.GerarRegistroComplementar ? CodRegistroCompl : null
            };

            return detalhe;
        }

        /// <summary>
        /// Produces "TipoDeEndereco Endereco, Numero - Complemento". A null complement becomes an
        /// empty string, so the text then ends in " - ".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(TransacaoAnaliseCredito documento)
        {
            var enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}" +
                                   $", {documento.Sacado?.NumeroDoEndereco?.NoAccents()} - {(documento.Sacado?.ComplementoDoEndereco?.NoAccents() ?? "").Trim().RemovaSimbolos().RemovaAcentos()}";

            return enderecoCompleto;
        }

        /// <summary>
        /// Maps CNPJ to "1" and CPF to "2"; any other value becomes "0".
        /// </summary>
        private string ObterTipoDocumento(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "2";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Maps CNPJ to "J" and CPF to "F"; any other value becomes an empty string.
        /// </summary>
        private string ObterTipoPessoa(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "J";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "F";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Runs last, so its number equals the total line count. For example, three transactions
        /// with complements give header 1, records 2 to 7, and trailer 8.
        /// </summary>
        private SerasaCob600TrailerPefin ObterTrailer()
        {
            var trailer = new SerasaCob600TrailerPefin { SequencialDoArquivo = ++SequencialRegistros };
            return trailer;
        }

    }
}
