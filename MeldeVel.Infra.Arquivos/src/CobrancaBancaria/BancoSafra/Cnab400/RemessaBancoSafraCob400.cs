/*
 * Builds a CNAB 400 collection remittance file as an ordered list of record objects, which a
 * FileHelpers MultiRecordEngine then writes. CrieListaDeRegistros adds one header, then for each
 * collection document a type-1 detail record and an optional type-6 record, then a trailer. Each
 * record takes its sequence number from a shared counter when it is built, so the order of
 * construction is the order of numbering. The trailer reads the title count kept by
 * ObterRegistroDetalhe1 and the detail records already in the list, so it has to be built last.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400
{
    public class RemessaBancoSafraCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Record counter shared by all record builders; it starts at 0, so the first record gets
        /// "1".
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Incremented once per type-1 detail record and written into the trailer as the title
        /// count.
        /// </summary>
        private int TotalTitulos { get; set; }

        public RemessaBancoSafraCob400()
        {
            // Assigns the Safra CNAB 400 layout to the LayoutBancario property inherited from the
            // base class.
            LayoutBancario = new BancoSafraCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object in the record list has to be one of these four types for the engine to
            // write it.
            var recordTypes = new[]
            {
                typeof(BancoSafraCob400Header),
                typeof(BancoSafraCob400Detalhe1),
                typeof(BancoSafraCob400Detalhe6),
                typeof(BancoSafraCob400Trailer)
            };

            return new MultiRecordEngine(recordTypes);
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order header, details, trailer matters because sequence numbers are handed out
            // as each record is built, and the trailer sums the detail records added before it.
            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer(listaDeRegistros);

            listaDeRegistros.Add(trailler);
        }

        private BancoSafraCob400Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Only objects whose exact type is the type-1 detail are summed; type-6 records add
            // nothing. For example, titles of 100.50 and 49.50 give a total of 150.00.
            var valorTotalDosTitulos = listaDeRegistros
                .Where(detalhe1 => detalhe1.GetType() == typeof(BancoSafraCob400Detalhe1))
                .Cast<BancoSafraCob400Detalhe1>()
                .Sum(c => c.ValorDoTitulo);

            var trailler = new BancoSafraCob400Trailer
            {
                QuantidadeTitulos = TotalTitulos.ToString(),
                ValorTotalTitulos = valorTotalDosTitulos,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequenciaRegistro()
            };

            return trailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(detalhe1);

                var detalhe6 = ObterRegistroDetalhe6(documento);

                // A type-6 record goes straight after the type-1 record of the same document.
                if (detalhe6 != null) listaDeRegistros.Add(detalhe6);
            }
        }

        private BancoSafraCob400Detalhe6 ObterRegistroDetalhe6(DocumentoCobranca documento)
        {
            // With an abatement of zero or less, no record is built and no sequence number is
            // used, so numbering stays contiguous.
            if (documento.ValorAbatimento <= 0) return null;

            var detalhe6 = new BancoSafraCob400Detalhe6
            {
                ValorAbatimento = documento.ValorAbatimento,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequenciaRegistro()
            };

            return detalhe6;
        }

        private BancoSafraCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            TotalTitulos++;

            // Keeps only the text before the first '-' and appends the agency check digit. For
            // example, "1234-5" with digit "5" gives "12345"; a value with no hyphen is kept
            // whole.
            var agenciaBanco = $"{ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0]}{ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia}";

            var contaBanco = $"{ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0]}{ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta}";

            var detalhe1 = new BancoSafraCob400Detalhe1
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                BancoCobranca = ContaCorrenteCobranca.Banco,
                AgenciaBeneficiario = agenciaBanco,
                ContaBeneficiario = contaBanco,
                AgenciaCobraca = agenciaBanco,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Aceite = documento.Aceito,
                Carteira = ContaCorrenteCobranca.Carteira.Tipo,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroDocumento.RemoveCharacter("_", " ").Replace("-", " "),
                UsoEmpresa = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.RemoverAcentos().ToUpper().NoAccents().NoSimbols(),
                EnderecoPagador = ObterEnderecoCompletoDoSacado(documento).ToUpper(),
                BairroPagador = documento.Sacado.BairroDoFavorecido.ToUpper().NoAccents().NoSimbols(),
                CepPagador = documento.Sacado.Cep.NoAccents().NoSimbols(),
                CidadePagador = documento.Sacado.Cidade.ToUpper().NoAccents().NoSimbols(),
                EstadoPagador = documento.Sacado.Uf.ToUpper().NoAccents().NoSimbols(),
                Especie = documento.TipoDocumento,
                ValorDesconto = documento.ValorDesconto,
                BancoEmitenteBoleto = "422",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequenciaRegistro(),
                SacadorAvalista = documento.SacadorAvalista.Nome?.RemoverAcentos().ToUpper()
            };

            // DateTime.MinValue marks a missing date, and the field is then left unset. Discount
            // messages applied below can still overwrite it.
            if (documento.DataLimiteDesconto != DateTime.MinValue)
            {
                detalhe1.DataLimiteDesconto = documento.DataLimiteDesconto.ToString("ddMMyy");
            }

            // If there is a discount message, its value and date replace the document's own
            // discount fields.
            PreencherDesconto1(detalhe1, documento);

            // Protest days are written only when instruction 2 is "10". A null instruction is
            // compared as an empty string, so it never matches.
            var codigoProtesto = new List<string> { "10" };

            if (documento.DiasProtesto > 0 && codigoProtesto.Contains(documento.CodigoInstrucao2 ?? ""))
            {
                detalhe1.NumDiasProtesto = documento.DiasProtesto.ToString();
            }

            var codigoBaixa = new List<string> { "02", "03" };

            if (documento.DiasParaBaixaDevolucao > 0 && (codigoBaixa.Contains(documento.CodigoInstrucao1 ?? "") || codigoBaixa.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                detalhe1.NumDiasProtesto = documento.DiasParaBaixaDevolucao.ToString();
            }

            // Runs after PreencherDesconto1, so its discount values take precedence; it also sets
            // TipoDesconto, as well as fine and interest.
            PreencherJurosMultaDescontos2E3Avancado(detalhe1, documento);

            return detalhe1;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends an empty nosso número when action "01" is used and the bank issues the boleto
            // or generates the number. Otherwise it sends the document's number without symbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? string.Empty : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoSafraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only messages meant for the remittance, alone or together with the boleto, are
            // considered.
            var destinoMensagen = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Sorting by Codigo in ascending order makes the first discount the one with the
            // lowest code.
            var mensagensDescontos = documento.Mensagens.Where(x => destinoMensagen.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Codigo).ToList();

            if (!mensagensDescontos.Any()) return;

            var desconto1 = mensagensDescontos.FirstOrDefault();

            if (desconto1 == null) return;

            registroDetalhe1.ValorDesconto = desconto1.Valor;

            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
        }

        private void PreencherJurosMultaDescontos2E3Avancado(BancoSafraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagen = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Takes the first fine message in list order, with no sorting, and writes its date as
            // ddMMyy along with its percentage.
            var multa = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagen.Contains(f.DestinoEnum));

            if (multa != null)
            {
                registroDetalhe1.DataDaMulta = multa.Data.ToString("ddMMyy");
                registroDetalhe1.percetualMulta = multa.Percentual;
            }

            var juros = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagen.Contains(f.DestinoEnum));

            if (juros != null)
            {
                // The interest message's Valor goes into the daily interest field.
                registroDetalhe1.ValorJurosDia = juros.Valor;
            }

            // Uses the same filter and ordering as PreencherDesconto1, so both pick the same
            // discount message.
            var mensagensDescontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagen.Contains(x.DestinoEnum)).OrderBy(x => x.Codigo).ToList();

            if (!mensagensDescontos.Any()) return;

            var desconto = mensagensDescontos.FirstOrDefault();

            // Any instruction code other than the per-calendar-day discount is sent as a
            // fixed-value discount.
            var tipodesconto = desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()
                ? TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()
                : TipoDescontoGenericoEnum.DescontoValor.To<int>();

            // For a discount with Codigo zero or less, TipoDesconto stays unset, while the value
            // and date already set by PreencherDesconto1 remain.
            if (desconto == null || desconto.Codigo <= 0) return;

            registroDetalhe1.TipoDesconto = tipodesconto;
            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }

        private string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Produces "TIPO LOGRADOURO, NUMERO - COMPLEMENTO". Trim removes only the outer
            // spaces, so an empty complement leaves a trailing "-", for example "RUA FLORES, 10
            // -".
            return $"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}, {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}".Trim();
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Maps CNPJ to "2", CPF to "1" and any other inscription type to "0". For the payer,
            // the code converts this string to an integer.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var cabecalhoDoArquivoRemessaCnab40 = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(cabecalhoDoArquivoRemessaCnab40);
        }

        private BancoSafraCob400Header ObterRegistroHeaderArquivo()
        {
            // Built first, the header receives sequence number 1.
            var cabecalhoDoArquivoRemessaCnab40 = new BancoSafraCob400Header
            {
                CodigoSerivo = "01",
                LiteralServico = "COBRANCA",
                TipoRegistro = "0",
                IdentificacaoArquivo = "1",
                LiteralArquivo = "REMESSA",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = $"{ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0]}{ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta}",
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemoverAcentos().NoAccents(),
                CodigoBanco = "422",
                NomeDoBanco = "BANCO SAFRA S/A".NoAccents().ToUpper(),
                DataGeracao = DateTime.Today,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequenciaRegistro()
            };

            return cabecalhoDoArquivoRemessaCnab40;
        }

        private string ObterSequenciaRegistro()
        {
            // Pre-increments before formatting, so consecutive calls return "1", "2", "3" and so
            // on for as long as the instance lives.
            return (++SequencialRegistroArquivo).ToString();
        }
    }
}
