/*
 * Provides a cross-process lock by holding a one-byte range lock at offset 0 of a shared file, by
 * default partloc.lock in the assembly's directory. Lock opens the file on first use and retries
 * the range lock every half second until it succeeds or the timeout passes. UnLock releases the
 * range but keeps the stream open for later Lock calls. Dispose, called directly or from the
 * finalizer, releases the range, closes the file and makes any later Lock call throw.
 */
using System;
using System.IO;
using System.Threading;

namespace JalreVel
{
	public class FileLock : System.IDisposable
	{
        private static readonly string DEFAULT_FILENAME = "partloc.lock";
        private static readonly int DEFAULT_LOCKPOS = 0;
        private static readonly int DEFAULT_LOCKLEN = 1;

        private  bool bDisposed = false;
        
		protected string lockPath;
		protected string fileName = DEFAULT_FILENAME;
		protected int lockPos = DEFAULT_LOCKPOS;
        protected int lockLen = DEFAULT_LOCKLEN;

        protected FileStream fStream;
        protected bool bCancel=false;
        protected bool bLocked = false;


		public FileLock()
		{
			// Directory of the loaded assembly file; Lock throws FileNotFoundException if this
			// directory does not exist.
			lockPath = Path.GetDirectoryName( this.GetType().Assembly.Location );
		}

		public FileLock(string path, string filename)
		{
	        lockPath = path;
			fileName = filename;
		}


        ~FileLock()
        {
            Dispose();
        }


		public bool Lock( int milliseconds )
		{
            // Example: 1500 becomes a 1.5-second TimeSpan; zero or a negative count means wait
            // indefinitely, as in the overload below.
            return Lock( new TimeSpan( 0, 0, 0, 0, milliseconds ) );
		}


		public bool Lock( TimeSpan timeout )
		{
            if ( bDisposed )
                throw new ArgumentException( "Class has already been disposed." );

            // A second call while the lock is held returns true at once without locking the range
            // again.
            if ( bLocked )
                return bLocked;

            // 5,000,000 ticks of 100 ns each is a 0.5-second pause between attempts.
            TimeSpan spinDelay = new TimeSpan( 5000000 );
            bool continuous = false;
           
            if ( timeout.Ticks <=0 )
                continuous = true;

            if ( fStream == null )
            {
                if ( !Directory.Exists( lockPath ) )
                    throw new FileNotFoundException( "Path " + lockPath + " does not exist.");
                // FileShare.ReadWrite lets other processes open the same file, so contention
                // happens on the byte range rather than on opening the file; the stream stays open
                // across calls.
                fStream = new FileStream( Path.Combine( lockPath, fileName ), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite );
            }

            DateTime start = DateTime.Now;

            // Each failed FileStream.Lock is treated as contention; with a 2-second timeout this
            // makes roughly four or five attempts before returning false.
            while ( !bLocked && ( continuous || ((DateTime.Now - start) < timeout )) )
            {
                try
                {
                    fStream.Lock( lockPos, lockLen );
                    bLocked = true;
                }
                catch
                {
                    Thread.Sleep( spinDelay );
                }
            }

            return bLocked;

		}

		public void UnLock()
		{
            if ( !bLocked || fStream == null)
                return;
            try
            {
                fStream.Unlock( lockPos, lockLen );
                // If Unlock throws, the flag stays set and the failure is ignored, so a later Lock
                // still reports the lock as held.
                bLocked = false;
            }
            catch {}
		}


        public void Dispose()
        {
            if ( !bDisposed )
            {
                if ( fStream != null )
                {
                    if ( bLocked )
                    {
                        try
                        {
                            fStream.Unlock( lockPos, lockLen );
                        }
                        catch {}
                    }

                    try
                    {
                        fStream.Close();
                    }
                    catch {}
                }

                bDisposed = true;
                // Finalization is skipped once the stream has been released here.
                GC.SuppressFinalize( this );
            }
        }

    }
}
