// Stand-in for Microsoft SQL Server, which can't be had here. A small TCP server on
// 127.0.0.1:1433 that speaks the part of TDS 7.4 that Mono's SqlClient uses (prelogin without
// encryption, login, SQL batches, sp_executesql RPCs) and hands every statement, with its
// parameters, to PostgreSQL, which does the real work. PostgreSQL's host and port are the
// settings PGHOST and PGPORT (127.0.0.1 and 5432 by default).
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

var pgHost = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1";
var pgPort = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432");
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433, PostgreSQL at " + pgHost + ":" + pgPort);
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Sesion(client, pgHost, pgPort).Atender());
}

class Sesion
{
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

    readonly TcpClient client;
    readonly NetworkStream red;
    readonly string pgHost;
    readonly int pgPort;
    NpgsqlConnection pg;
    byte packetId;

    public Sesion(TcpClient client, string pgHost, int pgPort)
    {
        this.client = client;
        red = client.GetStream();
        this.pgHost = pgHost;
        this.pgPort = pgPort;
    }

    public void Atender()
    {
        try
        {
            while (true)
            {
                var (tipo, datos) = LeerMensaje();
                if (datos == null) break;
                // Only prelogin, login, SQL batch and RPC messages are handled; any other type,
                // such as an attention (0x06), is dropped without a reply, whereas SQL Server
                // acknowledges an attention with a DONE token.
                if (tipo == 0x12) Enviar(Prelogin());
                else if (tipo == 0x10) { if (!Login(datos)) break; }
                else if (tipo == 0x01) Enviar(Ejecutar(Encoding.Unicode.GetString(datos.AsSpan(SaltarEncabezados(datos))), new List<NpgsqlParameter>()));
                else if (tipo == 0x03) Enviar(Rpc(datos));
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    // A message is one or more packets; the last one has status bit 0x01 (0x08, reset, is ignored).
    (byte, byte[]) LeerMensaje()
    {
        var mensaje = new MemoryStream();
        byte tipo = 0;
        while (true)
        {
            var encabezado = new byte[8];
            if (!LeerExacto(encabezado)) return (0, null);
            tipo = encabezado[0];
            var cuerpo = new byte[BinaryPrimitives.ReadUInt16BigEndian(encabezado.AsSpan(2)) - 8];
            if (!LeerExacto(cuerpo)) return (0, null);
            mensaje.Write(cuerpo);
            if ((encabezado[1] & 0x01) != 0) return (tipo, mensaje.ToArray());
        }
    }

    bool LeerExacto(byte[] buffer)
    {
        int leidos = 0;
        while (leidos < buffer.Length)
        {
            int n = red.Read(buffer, leidos, buffer.Length - leidos);
            if (n == 0) return false;
            leidos += n;
        }
        return true;
    }

    // Answers are sent as tabular result packets (0x04) of at most 4096 bytes.
    void Enviar(byte[] datos)
    {
        int pos = 0;
        do
        {
            int n = Math.Min(4096 - 8, datos.Length - pos);
            var paquete = new byte[n + 8];
            paquete[0] = 0x04;
            paquete[1] = (byte)(pos + n == datos.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(paquete.AsSpan(2), (ushort)paquete.Length);
            paquete[6] = ++packetId;
            Array.Copy(datos, pos, paquete, 8, n);
            red.Write(paquete);
            pos += n;
        } while (pos < datos.Length);
    }

    /// <summary>
    /// ENCRYPTION 02 keeps the whole session unencrypted, login and password included, whereas SQL
    /// Server normally offers encryption at least for the login packet.
    /// </summary>
    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION (02: not supported), INSTOPT, THREADID (empty), MARS, terminator.
        return new byte[] {
            0x00, 0, 26, 0, 6,  0x01, 0, 32, 0, 1,  0x02, 0, 33, 0, 1,  0x03, 0, 34, 0, 0,  0x04, 0, 34, 0, 1,  0xFF,
            16, 0, 0, 0, 0, 0,  0x02,  0x00,  0x00 };
    }

    bool Login(byte[] d)
    {
        string Campo(int at) => Encoding.Unicode.GetString(d, U16(d, at), U16(d, at + 2) * 2);
        string usuario = Campo(40), baseDatos = Campo(68);
        var clave = new byte[U16(d, 46) * 2];
        for (int i = 0; i < clave.Length; i++)
        {
            int b = d[U16(d, 44) + i] ^ 0xA5;
            clave[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
        }
        var cadena = new NpgsqlConnectionStringBuilder
        {
            Host = pgHost, Port = pgPort, Username = usuario, Password = Encoding.Unicode.GetString(clave),
            Database = baseDatos.ToLowerInvariant(), SearchPath = "dbo,public"
        };
        var r = new MemoryStream();
        try
        {
            pg = new NpgsqlConnection(cadena.ConnectionString);
            pg.Open();
        }
        catch (Exception e) when (e is NpgsqlException || e is ArgumentException)
        {
            Error(r, 18456, 14, "Login failed for user '" + usuario + "'. " + e.Message);
            Done(r, 0x02, 0);
            Enviar(r.ToArray());
            return false;
        }
        EnvChange(r, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
        var programa = "Microsoft SQL Server";
        r.WriteByte(0xAD);
        W16(r, 1 + 4 + 1 + programa.Length * 2 + 4);
        r.WriteByte(1);
        r.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(r, programa);
        r.Write(new byte[] { 16, 0, 0, 0 });
        var cambio = new MemoryStream();
        BVarChar(cambio, baseDatos);
        BVarChar(cambio, "");
        EnvChange(r, 1, cambio.ToArray());
        cambio = new MemoryStream();
        BVarChar(cambio, "8000");
        BVarChar(cambio, "4096");
        EnvChange(r, 4, cambio.ToArray());
        Done(r, 0, 0);
        Enviar(r.ToArray());
        return true;
    }

    // ALL_HEADERS opens every SQL batch and RPC: its first DWORD is its whole length.
    static int SaltarEncabezados(byte[] d) => (int)BinaryPrimitives.ReadUInt32LittleEndian(d);

    // sp_executesql: the statement, the definitions, then the values by name.
    byte[] Rpc(byte[] d)
    {
        int pos = SaltarEncabezados(d);
        int largoNombre = U16(d, pos);
        // The procedure name or ID is skipped, so every RPC runs as sp_executesql, with the first
        // parameter as the statement and the second dropped, whereas SQL Server calls the
        // procedure named.
        pos += largoNombre == 0xFFFF ? 4 : 2 + largoNombre * 2;
        pos += 2;
        var valores = new List<(string, object)>();
        try
        {
            while (pos < d.Length)
            {
                string nombre = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2);
                pos += 1 + d[pos] * 2 + 1;
                valores.Add((nombre, LeerValor(d, ref pos)));
            }
        }
        catch (NotSupportedException e)
        {
            var r = new MemoryStream();
            Error(r, 50000, 16, e.Message);
            Done(r, 0x02, 0);
            return r.ToArray();
        }
        var parametros = new List<NpgsqlParameter>();
        foreach (var (nombre, valor) in valores.Skip(2))
        {
            var p = new NpgsqlParameter(nombre, valor ?? DBNull.Value);
            if (valor == null || valor is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            parametros.Add(p);
        }
        return Ejecutar((string)valores[0].Item2, parametros);
    }

    static object LeerValor(byte[] d, ref int pos)
    {
        byte tipo = d[pos++];
        switch (tipo)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                int maximo = U16(d, pos);
                pos += 2 + 5;
                var texto = new MemoryStream();
                if (maximo == 0xFFFF)
                {
                    ulong total = BinaryPrimitives.ReadUInt64LittleEndian(d.AsSpan(pos));
                    pos += 8;
                    if (total == ulong.MaxValue) return null;
                    for (int parte; (parte = (int)BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(pos))) != 0; pos += parte)
                        texto.Write(d, pos += 4, parte);
                    pos += 4;
                }
                else
                {
                    int largo = U16(d, pos);
                    pos += 2;
                    if (largo == 0xFFFF) return null;
                    texto.Write(d, pos, largo);
                    pos += largo;
                }
                return (tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(texto.ToArray());
            case 0x26: case 0x6D: case 0x6F: case 0x68:
                int n = d[pos + 1];
                pos += 2;
                var v = d.AsSpan(pos, n);
                pos += n;
                if (n == 0) return null;
                if (tipo == 0x68) return v[0] != 0;
                if (tipo == 0x6D) return n == 4 ? BinaryPrimitives.ReadSingleLittleEndian(v) : BinaryPrimitives.ReadDoubleLittleEndian(v);
                if (tipo == 0x6F)
                    return Base1900.AddDays(BinaryPrimitives.ReadInt32LittleEndian(v))
                        .AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(v.Slice(4)) * 10 / 3.0));
                return n == 1 ? v[0] : n == 2 ? BinaryPrimitives.ReadInt16LittleEndian(v) : n == 4 ? BinaryPrimitives.ReadInt32LittleEndian(v) : (object)BinaryPrimitives.ReadInt64LittleEndian(v);
            default:
                // Other parameter types, such as decimal, uniqueidentifier, binary or date, end
                // the RPC with error 50000 here, where SQL Server accepts them.
                throw new NotSupportedException("Parameter type 0x" + tipo.ToString("X2") + " is not supported by the stand-in.");
        }
    }

    // Runs the statement on PostgreSQL and writes its result sets, count or error as TDS tokens.
    byte[] Ejecutar(string sql, List<NpgsqlParameter> parametros)
    {
        var r = new MemoryStream();
        try
        {
            // The statement reaches PostgreSQL unchanged, so T-SQL that PostgreSQL rejects fails
            // here although SQL Server would run it.
            using var cmd = new NpgsqlCommand(sql, pg);
            cmd.Parameters.AddRange(parametros.ToArray());
            using var lector = cmd.ExecuteReader();
            do
            {
                if (lector.FieldCount == 0) continue;
                var tipos = new char[lector.FieldCount];
                r.WriteByte(0x81);
                W16(r, lector.FieldCount);
                for (int i = 0; i < lector.FieldCount; i++)
                {
                    var t = lector.GetFieldType(i);
                    // Columns are described only as int, bigint, float, bit, datetime or
                    // nvarchar(4000), so decimal comes back as float and other types as text,
                    // where SQL Server sends each column's real type.
                    tipos[i] = t == typeof(int) || t == typeof(short) ? 'i' : t == typeof(long) ? 'l'
                        : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? 'f'
                        : t == typeof(bool) ? 'b' : t == typeof(DateTime) || t == typeof(DateOnly) ? 'd' : 's';
                    r.Write(new byte[] { 0, 0, 0, 0, 0x09, 0x00 });
                    r.Write(tipos[i] switch
                    {
                        'i' => new byte[] { 0x26, 4 },
                        'l' => new byte[] { 0x26, 8 },
                        'f' => new byte[] { 0x6D, 8 },
                        'b' => new byte[] { 0x68, 1 },
                        'd' => new byte[] { 0x6F, 8 },
                        _ => new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 },
                    });
                    BVarChar(r, lector.GetName(i));
                }
                long filas = 0;
                while (lector.Read())
                {
                    r.WriteByte(0xD1);
                    for (int i = 0; i < tipos.Length; i++) Valor(r, tipos[i], lector.GetValue(i));
                    filas++;
                }
                Done(r, 0x11, filas, 0xC1);
            } while (lector.NextResult());
            int afectadas = lector.RecordsAffected;
            Done(r, afectadas >= 0 ? 0x10 : 0, Math.Max(afectadas, 0));
        }
        catch (PostgresException e)
        {
            // Only four PostgreSQL states get SQL Server numbers, and all others become 50000; the
            // text is PostgreSQL's, not SQL Server's.
            Error(r, e.SqlState switch { "42P01" => 208, "42703" => 207, "42601" => 102, "23505" => 2627, _ => 50000 }, 16, e.MessageText);
            Done(r, 0x02, 0);
        }
        return r.ToArray();
    }

    static void Valor(MemoryStream r, char tipo, object valor)
    {
        if (valor is DBNull)
        {
            if (tipo == 's') W16(r, 0xFFFF); else r.WriteByte(0);
            return;
        }
        switch (tipo)
        {
            case 'i': r.WriteByte(4); W32(r, Convert.ToInt32(valor)); break;
            case 'l': r.WriteByte(8); r.Write(BitConverter.GetBytes(Convert.ToInt64(valor))); break;
            case 'f': r.WriteByte(8); r.Write(BitConverter.GetBytes(Convert.ToDouble(valor))); break;
            case 'b': r.WriteByte(1); r.WriteByte((bool)valor ? (byte)1 : (byte)0); break;
            case 'd':
                var fecha = valor is DateOnly dia ? dia.ToDateTime(TimeOnly.MinValue) : (DateTime)valor;
                r.WriteByte(8);
                W32(r, (fecha.Date - Base1900).Days);
                W32(r, (int)Math.Round(fecha.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                var texto = Encoding.Unicode.GetBytes(Convert.ToString(valor, CultureInfo.InvariantCulture));
                W16(r, texto.Length);
                r.Write(texto);
                break;
        }
    }

    static void Error(MemoryStream r, int numero, byte clase, string mensaje)
    {
        var servidor = "localhost";
        r.WriteByte(0xAA);
        W16(r, 4 + 1 + 1 + 2 + mensaje.Length * 2 + 1 + servidor.Length * 2 + 1 + 4);
        W32(r, numero);
        r.WriteByte(1);
        r.WriteByte(clase);
        W16(r, mensaje.Length);
        r.Write(Encoding.Unicode.GetBytes(mensaje));
        BVarChar(r, servidor);
        BVarChar(r, "");
        W32(r, 1);
    }

    // SqlClient counts the rows of a DONE whose command is not a SELECT (0xC1) as rows affected.
    static void Done(MemoryStream r, int estado, long filas, int comando = 0)
    {
        r.WriteByte(0xFD);
        W16(r, estado);
        W16(r, comando);
        r.Write(BitConverter.GetBytes(filas));
    }

    static void EnvChange(MemoryStream r, byte tipo, byte[] valores)
    {
        r.WriteByte(0xE3);
        W16(r, 1 + valores.Length);
        r.WriteByte(tipo);
        r.Write(valores);
    }

    static void BVarChar(MemoryStream r, string s)
    {
        r.WriteByte((byte)s.Length);
        r.Write(Encoding.Unicode.GetBytes(s));
    }

    static int U16(byte[] d, int pos) => BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(pos));
    static void W16(MemoryStream r, int v) { r.WriteByte((byte)v); r.WriteByte((byte)(v >> 8)); }
    static void W32(MemoryStream r, int v) => r.Write(BitConverter.GetBytes(v));
}
