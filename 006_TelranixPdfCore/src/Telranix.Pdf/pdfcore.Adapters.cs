/*
 * Bridges .NET streams and cancellation tokens to the library's own I/O and progress types.
 * StreamDataSourceAdapter serves random-access reads from any Stream, and if the stream can't seek
 * it first copies the whole stream into memory. StreamWriteSinkAdapter passes the library's writes
 * on to a Stream. ReadStreamAdapter goes the other way: it shows a library ReadStream as a
 * forward-only, read-only Stream. CancelationTokenProgressMonitor ignores progress and only
 * reports whether the token has been cancelled.
 */
using System;
using System.IO;
using System.Buffers;
using System.Threading;

namespace Telranix.Pdf
{
    public partial class pdfcore {
        /// <summary>
        /// The Begin, End and SetCurrentValue callbacks do nothing. IsCanceled checks the token on
        /// every call, so a cancellation becomes visible the next time the library polls.
        /// </summary>
        internal class CancelationTokenProgressMonitor : ProgressMonitor {
            CancellationToken _token;

            public CancelationTokenProgressMonitor( CancellationToken token ) {
                _token = token;
            }

            public override void BeginOperation(double progressMin, double progressMax) {}
            public override void EndOperation() {}
            public override void SetCurrentValue(double progressValue) {}
            public override bool IsCanceled() { return _token.IsCancellationRequested; }
        }
        /// <summary>
        /// ReadAt and GetSize both go through _seekable. Calls share that one stream position,
        /// which is why ReadAt seeks to the requested offset before each read.
        /// </summary>
        internal sealed class StreamDataSourceAdapter : IDataSource
        {
            /// <summary>
            /// Holds either the caller's stream (when it can seek) or _copy. Dispose clears it.
            /// </summary>
            Stream? _seekable;
            MemoryStream? _copy;
            /// <summary>
            /// Kept only so Dispose can close the caller's stream when leaveOpen is false.
            /// </summary>
            Stream? _caller;
            readonly bool _leaveOpen;
            
            public StreamDataSourceAdapter(
                Stream stream,
                bool leaveOpen = false
            ) {
                _caller    = stream;
                _leaveOpen = leaveOpen;

                // A non-seekable stream is read from its current position to the end once, here,
                // so memory use grows with the stream length. Later reads never touch the caller's
                // stream.
                if( stream.CanSeek ) {
                    _seekable = stream;
                } else {
                    // Not seekable: buffer whole stream once
                    _copy = new MemoryStream();
                    try {
                        stream.CopyTo( _copy );   // may throw
                    } catch {
                        _copy.Dispose();          // clean up if copy fails
                        throw;                    // propagate exception
                    }
                    _seekable = _copy;
                }
            }

            /// <summary>
            /// Disposes the in-memory copy, then the caller's stream unless leaveOpen was set.
            /// Clearing the fields makes later ReadAt or GetSize calls throw instead of reading a
            /// closed stream.
            /// </summary>
            protected override void Dispose( bool disposing ) {
                if( disposing ) {
                    _copy?.Dispose();
                    _copy = null;

                    if( !_leaveOpen )
                        _caller?.Dispose();
                    _caller = null;

                    _seekable = null;
                }
                base.Dispose( disposing );
            }

            /// <summary>
            /// Reads 'buffer.Length' bytes starting at 'pos'.
            /// Returns the number actually copied; 0 means EOF.
            /// </summary>
            public override uint ReadAt(
                long pos,
                Span<byte> buffer
            ) {
                // Rewind / seek the source
                _seekable!.Seek( pos, SeekOrigin.Begin );

                // Fast, GC-friendly temp buffer
                var tmp = ArrayPool<byte>.Shared.Rent( buffer.Length );
                // Stream.Read may return fewer bytes than asked, so the loop repeats until the
                // span is full or Read returns 0. For example, a 4096-byte request with 1000 bytes
                // left returns 1000. A request at or past the end returns 0.
                try {
                    int n = 0;

                    // Drain the Stream until we have the exact length requested
                    while( n < buffer.Length ) {
                        int r = _seekable.Read( tmp, n, buffer.Length - n );
                        if( r == 0 )
                            break; // EOF encountered
                        n += r;
                    }

                    new ReadOnlySpan<byte>( tmp, 0, n ).CopyTo( buffer );
                    return (uint)n;
                }
                finally {
                    // The rented array may be longer than the request; only the first n bytes were
                    // used. clearArray false leaves the read bytes in the pooled array.
                    ArrayPool<byte>.Shared.Return( tmp, clearArray: false );
                }
            }

            /// <summary>Total stream length.</summary>
            public override long GetSize() => _seekable!.Length;
        }

        /// <summary>
        /// Copies the span into a rented array because it uses the Stream.Write overload that takes
        /// an array. It always reports the full length as written. It does not own or dispose the
        /// stream.
        /// </summary>
        internal sealed class StreamWriteSinkAdapter : IWriteSink
        {
            readonly Stream _stream;

            public StreamWriteSinkAdapter( Stream stream )
            {
                _stream = stream;
            }

            public override uint Write( ReadOnlySpan<byte> buffer )
            {
                byte[] tmp = ArrayPool<byte>.Shared.Rent( buffer.Length );
                try
                {
                    buffer.CopyTo( tmp );
                    _stream.Write( tmp, 0, buffer.Length );
                    return (uint)buffer.Length;
                }
                finally
                {
                    ArrayPool<byte>.Shared.Return( tmp );
                }
            }
        }

        /// <summary>
        /// Forward-only view: Length, Position, Seek, SetLength and Write all throw
        /// NotSupportedException. CanRead turns false once disposed.
        /// </summary>
        internal sealed class ReadStreamAdapter : Stream
        {
            ReadStream? _rs;

            public ReadStreamAdapter( ReadStream rs )
            {
                _rs = rs;
            }

            // ----------- Stream API -----------
            public override bool CanRead  => _rs != null;
            public override bool CanSeek  => false;
            public override bool CanWrite => false;
            public override long Length   => throw new NotSupportedException();
            public override long Position
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public override void Flush() {}

            public override int Read( byte[] buffer, int offset, int count )
            {
                if( buffer is null )
                    throw new ArgumentNullException( nameof(buffer) );
                // A zero count returns 0 without calling into the ReadStream. Otherwise the Span
                // constructor rejects an offset and count that fall outside the buffer, and
                // ReadInto's unsigned count is cast to int.
                if( count == 0 )
                    return 0;

                // Hand the wrapped ReadStream a Span over exactly
                // the region the caller wants to fill.
                return (int) _rs.ReadInto(
                           new Span<byte>( buffer, offset, count ) );
            }

            public override long Seek( long offset, SeekOrigin origin )
                => throw new NotSupportedException();

            public override void SetLength( long value )
                => throw new NotSupportedException();
            
            public override void Write( byte[] buffer, int offset, int count )
                => throw new NotSupportedException();

            /// <summary>
            /// The adapter owns the ReadStream: it closes and disposes it once. Setting _rs to null
            /// makes a repeated Dispose a no-op.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing && _rs != null )
                {
                    _rs.Close();
                    _rs.Dispose();
                    _rs = null;
                }
                base.Dispose( disposing );
            }
        }
    }
}
