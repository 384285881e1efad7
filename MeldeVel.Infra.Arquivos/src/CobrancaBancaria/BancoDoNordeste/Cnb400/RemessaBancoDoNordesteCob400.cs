/*
 * Builds the Banco do Nordeste CNAB 400 remittance file from the collection account and its
 * documents. CrieListaDeRegistros puts together a header, one detail line per document and a
 * trailer, and the FileHelpers engine writes them in that list order. All three record kinds draw
 * their sequence number from one counter held on the instance, so the order of the build calls
 * sets the numbers. Each detail is filled first from the document, the payer and the account.
 * Discount, interest, protest and fine data are then added on top.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400
{
    public class RemessaBancoDoNordesteCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Starts at zero and only goes up through ObterSequencialRegistroNoArquivo; nothing in
        /// this class resets it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoDoNordesteCob400()
        {
            LayoutBancario = new BancoDoNordesteCob400Layout();
        }

        /// <summary>
        /// Registers the three record types the engine may meet; it picks each line's format from
        /// the type of the object in the list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                    typeof(BancoDoNordesteCob400Trailer),
                    typeof(BancoDoNordesteCob400Header),
                    typeof(BancoDoNordesteCob400Detalhe1Titulo));

        /// <summary>
        /// Header, details and trailer must be added in this order, because each one takes the next
        /// sequence number when it is built.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();

            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Takes the last sequence number. With three documents, the header gets 1, the details get
        /// 2 to 4 and the trailer gets 5.
        /// </summary>
        private BancoDoNordesteCob400Trailer ObterTrailer()
                    => new BancoDoNordesteCob400Trailer
                    {
                        SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                    };

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Documents are written in the order of the collection, and each one takes the next
            // sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registro01 = ObterRegistroDetalhe1Titulo(documento);

                listaDeRegistros.Add(registro01);
            }
        }

        /// <summary>
        /// The counter is raised before it is read, so the first call returns 1 and not 0.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Any value other than Cnpj, including Cpf itself, becomes the Cpf code "01".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao) => tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? TipoDeInscricaoBancoDoNordeste.Cnpj : TipoDeInscricaoBancoDoNordeste.Cpf;

        private BancoDoNordesteCob400Detalhe1Titulo ObterRegistroDetalhe1Titulo(DocumentoCobranca documento)
        {
            // For an account number "12345-6" the digit is "6" and the account field below gets
            // "12345". Without a dash, the digit comes from the separate check-digit field.
            var digitoDaConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Contains("-") ? ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[1] : ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Names, city and state have their accents removed and are turned to upper case.
            // Agency, account, our number, CEP and registration number have their symbols
            // stripped.
            var detalheRegistro01 = new BancoDoNordesteCob400Detalhe1Titulo
            {
                AgenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.RemovaSimbolos(),
                ContaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0].RemovaSimbolos(),
                DigitoContaCedente = digitoDaConta,
                NumeroControle = documento.NumeroControle,
                DataVencimento = documento.DataVencimento,
                Carteira = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoServico = ContaCorrenteCobranca.AcaoRemessa,
                NossoNumero = documento.NossoNumero.RemovaSimbolos(),
                SeuNumero = documento.NumeroDocumento,
                ValorTitulo = documento.ValorDocumento,
                Banco = documento.ContaCorrenteSacado.CodigoDoBanco,
                AgenciaCobranca = documento.ContaCorrenteSacado.NumeroDaAgencia.RemovaSimbolos(),
                Especie = documento.TipoDocumento,
                Moeda = documento.Moeda,
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeSacado = documento.Sacado.Nome?.RemovaAcentos().ToUpper(),
                EnderecoSacado = ObterEnderecoCompletoSacado(documento),
                ComplementoEnderecoSacado = documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade?.RemovaAcentos().ToUpper(),
                UfSacado = documento.Sacado.Uf?.RemovaAcentos().ToUpper(),
                NomeSacadorAvalista = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAbatimento = documento.ValorAbatimento
            };

            // The four fill steps write to separate fields. Each one can leave its fields
            // untouched when the document has no matching data.
            PreencherDescontosPorDiaDeAntecipacao(detalheRegistro01, documento);

            PreencherJuros(detalheRegistro01, documento);

            PreencherProtesto(detalheRegistro01, documento);

            PreencherMulta(detalheRegistro01, documento);

            return detalheRegistro01;
        }

        private void PreencherMulta(BancoDoNordesteCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Only messages meant for the remittance are used, either alone or together with the
            // boleto. If several fine messages match, the first one wins.
            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));

            if (mensagemMulta == null)
                return;

            // The int cast drops the fraction, so a percentage of 2.75 is written as "2".
            detalheTitulo.TaxaMulta = $"{(int)mensagemMulta.Percentual}";
        }

        /// <summary>
        /// Produces "TYPE STREET, NUMBER, DISTRICT", for example "RUA FLORES, 10, CENTRO". Trim
        /// removes the space left when the type is null, but the commas stay even when their parts
        /// are empty.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento) 
            => $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} {documento.Sacado?.Endereco?.NoAccents().ToUpper()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()}, {documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}".Trim().TrimStart();

        private void PreencherProtesto(BancoDoNordesteCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            // When this flag is set, both the instruction and the protest days are left unset.
            if (documento.NaoGerarMensagemProtesto)
                return;

            detalheTitulo.Instrucao1 = $"05";//Protestar após		Caso no arquivo REMESSA o cliente informa que o título deve ser protestado , o campo será carregado com "05" e em seguida informar o número de dias para que o Banco realize o protesto do título.
            detalheTitulo.PrasoProtesto = documento.DiasProtesto.ToString();//Caso no arquivo REMESSA o cliente informa que o protesto deve ser em "05" " dias, o campo DIAS DO PRAZO deve ser carregado com 5.
        }

        private void PreencherJuros(BancoDoNordesteCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // The value is copied unchanged into the daily interest field, taken from the first
            // matching message meant for the remittance.
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));

            if (mensagemJuros == null)
                return;

            detalheTitulo.ValorJurosDia = mensagemJuros.Valor;
        }

        private void PreencherDescontosPorDiaDeAntecipacao(BancoDoNordesteCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagens = documento.Mensagens.Where(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinos.Contains(d.DestinoEnum)).ToList();

            // Stops only when there are no discount messages and the account does not ask for a
            // discount per day of early payment.
            if (!mensagens.Any() && !ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
                return;

            // Only messages with order 1 and 2 fill the two discount slots, and others are
            // ignored. Dates are written as six digits, day then month then two-digit year.
            var desconto1 = mensagens.FirstOrDefault(c => c.Ordem == 1);

            if (desconto1 != null)
            {
                detalheTitulo.ValorDesconto1 = desconto1.Valor;
                detalheTitulo.DataDesconto1 = desconto1.Data.ConverteDataParaString("ddMMyy");
            }

            var desconto2 = mensagens.FirstOrDefault(c => c.Ordem == 2);

            // A missing second discount leaves its fields untouched, even when the first slot was
            // filled.
            if (desconto2 == null)
                return;

            detalheTitulo.ValorDesconto2 = desconto2.Valor;
            detalheTitulo.DataDesconto2 = desconto2.Data.ConverteDataParaString("ddMMyy");
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeader);
        }

        /// <summary>
        /// The header draws the first sequence number, so it must be built before any detail line.
        /// </summary>
        private BancoDoNordesteCob400Header ObterRegistroHeaderArquivo()
            => new BancoDoNordesteCob400Header
            {
                CodigoServico = "01",
                LiteralServico = "COBRANCA",
                AgenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.RemovaSimbolos(),
                ContaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0].RemovaSimbolos(),
                DigitoContaCedente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                NomeCliente = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                DataGeracao = DateTime.Today,
                CodigoDoCliente = ContaCorrenteCobranca.CodigoConvenio,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
    }
}
