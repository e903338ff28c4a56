using System;
using System.Collections;
using System.Collections.Generic;
using DraveLio.IAP;

namespace DraveLio.IAP{
	/// <summary>
	/// Holds the server's result code and the purchases that count as consumed after a consume
	/// reply is parsed.
	/// </summary>
	public class ConsumeData{
		/// <summary>
		/// 소비를 수행한 Purchase List를 받는다
		/// </summary>
		private List<Purchase> mPurchases = null;

		/// <summary>
		/// 소비하기 요청에 대한 서버 결과 코드
		/// </summary>
		private int result;
		private bool isPurchase = true;

		[System.Obsolete("This method has been deprecated. Please use ConsumeData(bool,string)")]
		public ConsumeData(List<Purchase> purchases,bool isPurchase,string serverResponse)
		{
			this.isPurchase = isPurchase;
			//소비에 실패한 데이터는 반환하는 하는 데이터에 포함 되지 않음
			this.parseResponse(purchases, serverResponse);
		}

		public ConsumeData(bool isPurchase,string serverResponse)
		{
			this.isPurchase = isPurchase;
			parseResponse(serverResponse);
		}

		public int getResult()
		{
			return this.result;
		}
		public List<Purchase> getConsumeData()
		{
			return mPurchases;
		}

		/// <summary>
		/// Moves each matched purchase out of the caller's list, so what remains there was not
		/// reported as consumed.
		/// </summary>
		private void parseResponse(List<Purchase> purchases,string serverResponse)
		{
			this.mPurchases = new List<Purchase>();

			List<Purchase> pList = purchases;

			try {
				this.result = this.getResultCode(serverResponse);

				//서버 통신 정상 완료
				if (this.result == 0) {

					//결과값 파싱
					List<Result> resultList = getResultData(serverResponse);
					if (resultList.Count > 0) {
						foreach (Result r in resultList) {

							//구매 취소 데이터, 이미 소비된 데이터도 반환하는 구조
							//소비 조회에서 중복되는 Transaction Id는 FAIL이 반환 되므로 제외하는 코드는 불필요
							//따라서 해당 조건은 무조건 통과 되는 조건 맞음
							if ((r.result == 0 || r.result == 2)
								|| !this.isPurchase)
							{
								for (int i = 0; i < pList.Count; i++)
								{
									Purchase p = pList[i];
									// The break takes only the first purchase with this id; a
									// second result with the same id can claim another one.
									if (p.getTransactionId() == r.transactionId)
									{
										this.mPurchases.Add(p);
										purchases.RemoveAt(i);
										break;
									}
								}
							}
						}
					}
				}
				else if (this.result != 0
						&& !this.isPurchase)
				{
					//서버 통신 결과가 0이 아닌 경우 sample에서는 모든 데이터를 처리 완료로 간주
					for (int i = 0; i < pList.Count; i++)
					{
						Purchase p = pList[i];
						mPurchases.Add(p);
						purchases.RemoveAt(i);
						i--;
					}
				}
			} 
			catch (Exception ex) {
				Console.WriteLine(ex.ToString());
				// Purchases added before the failure stay in the returned list.
				this.result = -999;
			}

		}

		private void parseResponse(string serverResponse)
		{
			this.mPurchases = new List<Purchase>();
			
			try {
				this.result = this.getResultCode(serverResponse);
				
				//서버 통신 정상 완료
				if (this.result == 0) {
					
					//결과값 파싱
					List<Result> resultList = getResultData(serverResponse);
					if (resultList.Count > 0) {
						foreach (Result r in resultList) {
							
							//구매 취소 데이터, 이미 소비된 데이터도 반환하는 구조
							//소비 조회에서 중복되는 Transaction Id는 FAIL이 반환 되므로 무조건 통과 되는 조건 맞음
							//마켓에 요청한 Transaction Id가 서버에 요청했던 Transaction Id와 동일 한지 확인은 호출 측에서 수행

							if ((r.result == 0 || r.result == 2)
							    || !this.isPurchase)
							{
								Purchase p = new Purchase();
								p.setTransactionId(r.transactionId);
								this.mPurchases.Add(p);
							}
						}
					}
				}
				else if (this.result != 0
				         && !this.isPurchase)
				{
					//서버 통신 결과가 0이 아닌 경우 sample에서는 모든 데이터를 처리 완료로 간주
					List<Result> resultList = getResultData(serverResponse);

					if (resultList.Count > 0) {
						foreach (Result r in resultList) {
							Purchase p = new Purchase();
							p.setTransactionId(r.transactionId);
							this.mPurchases.Add(p);
						}	
					}
				}
			} 
			catch (Exception ex) {
				Console.WriteLine(ex.ToString());
				this.result = -999;
			}
			
		}

		/// <summary>
		/// 서버 리턴 데이터 파싱
		/// </summary>
		private List<Result> getResultData(string serverResponse)
		{
			List<Result> out_list = new List<Result>();
			
			try {
				
				ArrayList resultArray = JSONParser.getArray("results", serverResponse);
				foreach (Hashtable resultTable in resultArray)
				{

					string transactionId = resultTable["transactionId"].ToString();
					string result = resultTable["result"].ToString();
					// Entries with an empty id or result are skipped.
					if (transactionId != null && transactionId.Length > 0
					    	&& result != null && result.Length > 0)
					{
						Result _result = new Result(Convert.ToInt64(transactionId), Convert.ToInt32(result));
						out_list.Add(_result);
					}
				}
				
				
			} catch(Exception ex) {
				Console.WriteLine(ex.ToString());
				// The entries read before the failure are still returned, and the caller goes on
				// with them.
				this.result = -999;
			}
			
			return out_list;
		}
		
		/// <summary>
		/// 서버 통신 결과 코드 체크
		/// </summary>
		private int getResultCode(string serverResponse)
		{
			int rs = 0;
			// A null or empty reply gives -1. A reply without resCode stays 0 and is treated as
			// success.
			if (serverResponse == null || serverResponse.Length == 0)
			{
				rs = -1;
			}
			else {
				try {
					string resCode = JSONParser.getValue("resCode", serverResponse);
					if (resCode != null && resCode.Length > 0)
					{
						rs = Convert.ToInt32(resCode);
					}
				} catch (Exception ex) {
					Console.WriteLine(ex.ToString());
					rs = -999;
				}	
			}
			return rs;
		}
		
		public class Result
		{
			public long transactionId;
			public int result;
			
			public Result(long transactionId, int result)
			{
				this.transactionId = transactionId;
				this.result = result;
			}
		}
	}
}
