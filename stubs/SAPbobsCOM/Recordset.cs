// Stand-in for the DI API Recordset: runs its SQL on the company's connection and holds the rows read, with the
// DI API's cursor (EoF, MoveFirst, MoveNext) and Fields by index or name.
using System;
using System.Collections.Generic;

namespace SAPbobsCOM
{
    public partial class Recordset
    {
        readonly Company _company;
        readonly List<object[]> _linhas = new List<object[]>();
        string[] _colunas = new string[0];
        int _posicao;

        public Recordset(Company company)
        {
            _company = company;
            Fields = new Fields(this);
        }

        public Fields Fields { get; }
        public int RecordCount => _linhas.Count;
        public bool EoF => _posicao >= _linhas.Count;
        public bool BoF => _posicao <= 0;

        public void DoQuery(string QueryStr)
        {
            _linhas.Clear();
            _posicao = 0;
            using var cmd = _company.CreateCommand(QueryStr);
            using var reader = cmd.ExecuteReader();
            _colunas = new string[reader.FieldCount];
            for (var i = 0; i < reader.FieldCount; i++)
                _colunas[i] = reader.GetName(i);
            while (reader.Read())
            {
                var linha = new object[reader.FieldCount];
                reader.GetValues(linha);
                for (var i = 0; i < linha.Length; i++)
                    if (linha[i] is DBNull) linha[i] = DefaultFor(reader.GetFieldType(i));
                _linhas.Add(linha);
            }
        }

        // The DI API hands back empty values instead of nulls.
        static object DefaultFor(Type tipo) => tipo == typeof(string) ? "" : tipo.IsValueType ? Activator.CreateInstance(tipo) : "";

        public void MoveFirst() => _posicao = 0;
        public void MoveNext() => _posicao++;
        public void MovePrevious() => _posicao = Math.Max(0, _posicao - 1);
        public void MoveLast() => _posicao = Math.Max(0, _linhas.Count - 1);

        internal int ColumnCount => _colunas.Length;
        internal string ColumnName(int indice) => _colunas[indice];
        internal int IndexOf(string nome)
        {
            for (var i = 0; i < _colunas.Length; i++)
                if (string.Equals(_colunas[i], nome, StringComparison.OrdinalIgnoreCase)) return i;
            throw new ArgumentException($"Field [{nome}] not found in the recordset");
        }
        internal object ValueAt(int indice)
        {
            if (EoF) throw new InvalidOperationException("Recordset is at EoF");
            return _linhas[_posicao][indice];
        }
        internal void SetValueAt(int indice, object valor)
        {
            if (EoF) throw new InvalidOperationException("Recordset is at EoF");
            _linhas[_posicao][indice] = valor;
        }
    }

    public partial class Fields
    {
        readonly Recordset? _recordset;
        readonly Dictionary<string, Field> _porNome = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);
        readonly List<Field> _lista = new List<Field>();

        internal Fields(Recordset recordset) { _recordset = recordset; }
        public Fields() { }

        public int Count => _recordset?.ColumnCount ?? _lista.Count;

        public Field Item(object Index)
        {
            if (_recordset != null)
                return new Field(_recordset, Index is string nome ? _recordset.IndexOf(nome) : Convert.ToInt32(Index));
            if (Index is string chave)
            {
                // A name not yet held creates and keeps a new field here, so any name is accepted
                // and later reads give back what was set. The DI API's user Fields hold only the
                // fields defined on the table and fail on any other name.
                if (!_porNome.TryGetValue(chave, out var campo))
                {
                    campo = new Field(chave);
                    _porNome[chave] = campo;
                    _lista.Add(campo);
                }
                return campo;
            }
            return _lista[Convert.ToInt32(Index)];
        }
    }

    public partial class Field
    {
        readonly Recordset? _recordset;
        readonly int _indice;
        object _valor = "";

        internal Field(Recordset recordset, int indice) { _recordset = recordset; _indice = indice; Name = recordset.ColumnName(indice); }
        internal Field(string nome) { Name = nome; }

        public string Name { get; }
        public string Description => Name;

        public object Value
        {
            get => _recordset != null ? _recordset.ValueAt(_indice) : _valor;
            set { if (_recordset != null) _recordset.SetValueAt(_indice, value); else _valor = value; }
        }
    }
}
