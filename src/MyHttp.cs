/*
 * Downloads one HTTP resource asynchronously into a local file and reports each stage through
 * events. StartDownload builds the request, optionally with a byte range and proxy, opens the
 * output file and begins fetching the response, while a thread-pool wait aborts the request if the
 * timeout passes first. RespCallback reports status and lengths, then starts a chain of 1024-byte
 * reads; each ReadCallBack writes its chunk and issues the next read until the stream returns
 * zero, when the file is closed and OnHttpDone fires. A RequestState object carries the request,
 * response, stream and file between callbacks, and failures are reported through OnHttpError
 * instead of being thrown.
 */
using System;
using System.Web;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace SolvoRio.UpdateManager.Update_Controller
{
	/// <summary>
	/// Signature shared by all four download events; the args carry a message plus whatever lengths
	/// or response apply to that stage.
	/// </summary>
	public delegate void CommonDelegate(object sender,HttpEventArgs e);

	/// <summary>
	/// Each raise fills only the fields relevant to its stage and leaves the others at their
	/// defaults.
	/// </summary>
	public class HttpEventArgs : EventArgs
	{		
		private string msg;
		/// <summary>
		/// Holds the byte count of a single read, not a running total, so subscribers must sum it
		/// themselves.
		/// </summary>
		private double byteRecv = 0;
		public long CurrentContentLen = 0;
		public long TotalContentLen =0;
		public bool canResume=false;

		/// <summary>
		/// Set only when a WebException is reported, so handlers can inspect the server's error
		/// response; null otherwise.
		/// </summary>
		public WebResponse Response=null;

		public HttpEventArgs(string msg)
		{
			this.msg = msg;
		}
		
		public string SockMsg
		{
			get { return msg; }
			set { msg = value; }
		}

		public double ByteRecv
		{
			get
			{
				return byteRecv;
			}

			set
			{
				byteRecv = value;
			}
		}


	}

	/// <summary>
	/// Passed as the AsyncState of every Begin call, so the callbacks reach the request, response,
	/// stream and file through it.
	/// </summary>
	public class RequestState 
	{
		const int BUFFER_SIZE = 1024;
		public byte[] BufferRead;
		public HttpWebRequest request;
		public HttpWebResponse response;
		public Stream streamResponse;
		public FileStream file;
		
		public	bool canResume;

		public RequestState() 
		{
			BufferRead = new byte[BUFFER_SIZE];
			request = null;
			streamResponse = null;  
		}
	}
	public class HttpDownAsyn
	{
		/// <summary>
		/// Milliseconds allowed for the response headers to arrive; reading the body afterwards is
		/// not covered by this limit.
		/// </summary>
		internal int DefaultTimeout = 600000; //600s
		internal const int BUFFER_SIZE = 1024;
		private CommonDelegate onError;
		private CommonDelegate onReceiveData;
		private CommonDelegate onHttpDone;
		private CommonDelegate onReceiveHttpResponse;
		/// <summary>
		/// Set by StartDownload and cleared by StopDownload; the callbacks use the instance passed
		/// to them as AsyncState instead.
		/// </summary>
		internal RequestState myRequestState;			
		internal string _httpUrl="";
		internal string _downloaddir="C:\\";
		internal	string _filename="";
		internal	string _fullfilename="";
		public	string ProxyURL="";
		
		public event CommonDelegate OnHttpDone
		{
			add {onHttpDone += value;}
			remove{onHttpDone -= value;}
		}

		public event CommonDelegate OnHttpError
		{
			add {onError += value;}
			remove{onError -= value;}
		}
		public event CommonDelegate OnReceiveData
		{
			add {onReceiveData += value;}
			remove{onReceiveData -= value;}
		}

		public event CommonDelegate OnReceiveHttpResponse
		{
			add {onReceiveHttpResponse += value;}
			remove{onReceiveHttpResponse -= value;}
		}

		/// <summary>
		/// Byte offsets for a ranged request; when both are zero, the whole resource is requested.
		/// </summary>
		internal int _startPos=0;
		internal int _endPos=0;
		
		public string URL
		{
			set{_httpUrl = value;}
		}

		public string DownloadPath
		{
			set{_downloaddir = value;}
		}

		public string FileName
		{
			get{return _filename;}
			set{_filename=value;}
		}

		public string FullFileName
		{
			get{return _fullfilename;}
		}

		public int RequestTimeout
		{
			get{return DefaultTimeout;}
			set{DefaultTimeout=value;}
		}

		/// <summary>
		/// Only takes effect if called before StartDownload; an end of 0 requests everything from
		/// the start offset onward.
		/// </summary>
		public void SetRange(int StartPos,int EndPos)
		{
			_startPos = StartPos;
			_endPos = EndPos;
		}
		
		private WebProxy SetProxy(string ProxyUrl)
		{				
			WebProxy proxy = new WebProxy();
			proxy.Address = new Uri(ProxyUrl);
			return proxy;
		}

		/// <summary>
		/// With no name set, takes the text after the URL's last slash, so a URL ending in /a/f.zip
		/// gives f.zip. It then appends .jdw and collapses doubled backslashes, so the default
		/// directory C:\ yields C:\f.zip.jdw.
		/// </summary>
		private void GetFileName()
		{
			if(_filename.Equals(""))
			{
				int pos = _httpUrl.LastIndexOf("/");
				if (pos > -1)
				{
					_filename = _httpUrl.Substring(pos + 1);
				}
			}

			_fullfilename = _downloaddir + "\\" + _filename + ".jdw";
			_fullfilename = _fullfilename.Replace("\\\\","\\");
		}
		/// <summary>
		/// Closes response, stream, request and file in that order and nulls each one, so a
		/// repeated call finds nothing to close; an exception goes to OnHttpError, and the state is
		/// still dropped in finally.
		/// </summary>
		public void StopDownload()
		{
			try
			{
				if (myRequestState != null)
				{
					if(myRequestState.response != null)
					{	
						myRequestState.response.Close();
						myRequestState.response = null;
					}

					if(myRequestState.streamResponse != null)
					{
						myRequestState.streamResponse.Close();
						myRequestState.streamResponse = null;
					}

					if (myRequestState.request != null)
					{
						myRequestState.request.Abort();
						myRequestState.request=null;
					}

					if (myRequestState.file != null)
					{
						myRequestState.file.Close();
						myRequestState.file=null;
					}
				}
				myRequestState =null;
			}
			catch(Exception ex)
			{
				HttpEventArgs s = new HttpEventArgs("StartDownload "+ex.Message + ex.Source);
				if (onError != null)
				{
					onError(this,s);
				}
			}
			finally
			{
				myRequestState =null;
			}

		}

		public void StartDownload()
		{
			HttpWebRequest wRequest=null;
			try
			{
				GetFileName();
				wRequest = (HttpWebRequest)WebRequest.Create(_httpUrl);
				// An end position asks for the closed range start-end; otherwise a positive start
				// asks for everything from that offset.
				if (_endPos > 0)
				{
					wRequest.AddRange(_startPos, _endPos);
				}
				else if (_startPos > 0)
				{
					wRequest.AddRange(_startPos);
				}
				if(!ProxyURL.Equals(""))
				{
					wRequest.Proxy = SetProxy(ProxyURL);
				}

				myRequestState = new RequestState();
				myRequestState.request = wRequest;				
				// Opened before the request is sent, so a file error ends the start before any
				// network callback is scheduled; FileMode.Create truncates an existing file.
				myRequestState.file = new FileStream(this._fullfilename,FileMode.Create,FileAccess.Write,FileShare.None); 

				IAsyncResult result = wRequest.BeginGetResponse(new AsyncCallback(RespCallback), myRequestState);
				// Runs once; if the response has not arrived within DefaultTimeout,
				// TimeoutCallback aborts the request, and EndGetResponse in RespCallback then
				// throws.
				ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallback), wRequest, DefaultTimeout, true);

			}
			catch(WebException ex)
			{
				HttpEventArgs s = new HttpEventArgs(ex.Message+"\n"+ex.Status);
				if (wRequest != null)
				{
					wRequest.Abort();
				}
			
				if (onError != null)
				{
					onError(this,s);
				}
				s.Response = ex.Response;
				if (onError != null)
				{
					onError(this,s);
				}
			}
			catch(Exception ex)
			{
				HttpEventArgs s = new HttpEventArgs(ex.Message +"\n");
				if (onError != null)
				{
					onError(this,s);
				}
			}

		}

		/// <summary>
		/// timedOut is false when the response arrived in time, and then nothing is done.
		/// </summary>
		private void TimeoutCallback(object state,bool timedOut)
		{
			if (timedOut)
			{
				HttpWebRequest request = state as HttpWebRequest;
				if (request != null)
				{
					request.Abort();
					HttpEventArgs s = new HttpEventArgs("Time out waiting for response.");		
					if (onError != null)
					{
						onError(this,s);
					}
				}
			}
		}


		private  void RespCallback(IAsyncResult asynchronousResult)
		{		
			
			try
			{
				// State of request is asynchronous.
				RequestState myRequestState = (RequestState) asynchronousResult.AsyncState;
				HttpWebRequest myHttpWebRequest = myRequestState.request;
				myRequestState.response = (HttpWebResponse) myHttpWebRequest.EndGetResponse(asynchronousResult);

				foreach(string key in myRequestState.response.Headers.AllKeys)
				{
					Console.WriteLine(key+" : "+myRequestState.response.Headers[key]);
				}
				myRequestState.canResume = (myRequestState.response.StatusCode==HttpStatusCode.PartialContent);

				long currentContentLen = myRequestState.response.ContentLength;
				long totalContentLen = 0;				
				
				// For a 206 reply the total comes from Content-Range, so bytes 100-199/500 gives
				// 500, while ContentLength covers only the 100-byte slice.
				if (myRequestState.canResume)
				{
					string fullrange= myRequestState.response.Headers["Content-Range"];
					int pos = fullrange.LastIndexOf("/");
					if ( pos >-1)
					{
						totalContentLen = System.Convert.ToInt32(fullrange.Substring(pos+1));
					}
				}
				else
				{
					// A non-206 reply carries the whole body, so its length is also the total, and
					// writing starts at offset 0.
					myRequestState.file.Position = 0;
					totalContentLen = currentContentLen;
				}
				HttpEventArgs s = new HttpEventArgs("Received Response");
				s.canResume = myRequestState.canResume;
				s.CurrentContentLen  = currentContentLen;				
				s.TotalContentLen = totalContentLen;

				if (onReceiveHttpResponse != null)
				{
					onReceiveHttpResponse(this,s);
				}	
				Stream myStreamResponse = myRequestState.response.GetResponseStream();
				
				myRequestState.streamResponse = myStreamResponse;
			
				// Only one read is outstanding at a time, because each ReadCallBack schedules the
				// next read only after handling its own chunk.
				myStreamResponse.BeginRead(myRequestState.BufferRead,0,BUFFER_SIZE,new AsyncCallback(ReadCallBack),myRequestState);
				
				
			}
			catch(WebException ex)
			{
				HttpEventArgs s = new HttpEventArgs("RespCallback Exception raised!\n"+ex.Message +"\n" +ex.Status);
				s.Response = ex.Response;
				if (onError != null)
				{
					onError(this,s);
				}
			}
			catch(Exception ex)
			{
				HttpEventArgs s = new HttpEventArgs("RespCallback Exception raised!\n"+ex.Message);
				if (onError != null)
				{
					onError(this,s);
				}
			}
		}
		/// <summary>
		/// A positive count raises OnReceiveData before the chunk is written and then re-arms the
		/// read with the same buffer; a count of zero marks the end of the stream.
		/// </summary>
		private void ReadCallBack(IAsyncResult asyncResult)
		{
			try
			{
				RequestState myRequestState = (RequestState)asyncResult.AsyncState;
				Stream myStreamResponse = myRequestState.streamResponse;
				int bytesRead = myStreamResponse.EndRead( asyncResult );
				if (bytesRead > 0)
				{	
					HttpEventArgs s = new HttpEventArgs("Received data");
					s.ByteRecv = bytesRead;


					if (onReceiveData != null)
					{							
						onReceiveData(this,s);
					}			
								
					//Write the file
					myRequestState.file.Write(myRequestState.BufferRead, 0, bytesRead);

					// Continue reading data until 
					//  responseStream.EndRead returns 0.
					myStreamResponse.BeginRead( myRequestState.BufferRead, 0, BUFFER_SIZE, 
						new AsyncCallback(ReadCallBack), myRequestState);
				}
				else
				{
					
					// The stream and file are closed before OnHttpDone is raised, so the file is
					// complete and released when handlers run.
					myStreamResponse.Close();					
					myRequestState.file.Close();
					myRequestState.file = null;

					HttpEventArgs s = new HttpEventArgs("Done");
					if (onHttpDone != null)
					{							
						onHttpDone(this,s);
					}	
				}
			}
			catch(WebException ex)
			{
				HttpEventArgs s = new HttpEventArgs("RespCallback Exception raised!\n"+ex.Message +"\n" +ex.Status);
				s.Response = ex.Response;
				if (onError != null)
				{
					onError(this,s);
				}
			}
			catch(Exception ex)
			{
				HttpEventArgs s = new HttpEventArgs("ReadCallBack Exception raised!\n"+ex.Message);
				if (onError != null)
				{
					onError(this,s);
				}
			}

		}
	}

}
