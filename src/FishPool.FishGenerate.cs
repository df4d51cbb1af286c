/*
 * Fills ten in-game fish slots. If the pool's RedFish list holds any object, each slot index 0 to
 * 9 goes to AddFish; otherwise each slot gets a new instance of a prefab picked by a weighted
 * roll, named with the matching pool key, parented under this object and given its slot index.
 */
using UnityEngine;

public partial class FishPool : MonoBehaviour {

	public void FishGenerate()
	{

		/*
		레드피쉬 51% 블루피쉬 20% 골드피쉬 10% 플레티넘피쉬 5% 
		에머랄드 4% 루비 3% 워터드랍 3% 사파이어 2% 자수정 1% Hitori 1%
		 */

		//풀에서 로딩
		if (m_FishesPool ["RedFish"].Count != 0) {
			
			// Only the RedFish entry's count decides this branch; the other pool lists are not
			// checked.
			for (int i = 0; i < 10; i++) {
				AddFish (i);
			}
		} 

		//없으면 생성
		else {

			//해당 인덱스 0~9까지
			for (int i = 0; i < 10; i++) {
				
				// The integer overload excludes 100, so r lies in 0..99 and each value is one
				// percent; for example, r = 88 falls in the 86..89 band and picks prefab 4.
				int r = Random.Range(0,100);	


				GameObject obj;

				if (r < 51) {
					
					obj = Instantiate (FishesPrefab [0]) as GameObject;
					// FishesPrefab and poolKeys are read at the same index, so both need at least
					// ten entries in matching order.
					obj.name = poolKeys [0];

					m_InGameFish [i] = obj;

				}
				else if(r >= 51 && r < 71) 
				{
					obj = Instantiate (FishesPrefab [1]) as GameObject;
					obj.name = poolKeys [1];

					m_InGameFish [i] = obj;

				} 
				else if(r >= 71 && r < 81)
					{
					obj = Instantiate (FishesPrefab [2]) as GameObject;
					obj.name = poolKeys [2];

					m_InGameFish [i] = obj;

					}
				else if(r >= 81 && r < 86) 
					{
						obj = Instantiate (FishesPrefab [3]) as GameObject;
						obj.name = poolKeys [3];

						m_InGameFish [i] = obj;

					}
				else if(r >= 86 && r < 90)
						{
							obj = Instantiate (FishesPrefab [4]) as GameObject;
							obj.name = poolKeys [4];

							m_InGameFish [i] = obj;

						}
				else if(r >= 90 && r < 93)
							{
								obj = Instantiate (FishesPrefab [5]) as GameObject;
								obj.name = poolKeys [5];

								m_InGameFish [i] = obj;

							}
				else if(r >= 93 && r < 96)
								{
									obj = Instantiate (FishesPrefab [6]) as GameObject;
									obj.name = poolKeys [6];

									m_InGameFish [i] = obj;

								}
				else if(r >= 96 && r < 98)
									{
										obj = Instantiate (FishesPrefab [7]) as GameObject;
										obj.name = poolKeys [7];

										m_InGameFish [i] = obj;

									}
				else if(r >= 98 && r < 99)
										{
											obj = Instantiate (FishesPrefab [8]) as GameObject;
											obj.name = poolKeys [8];

											m_InGameFish [i] = obj;

										}
				else if(r >= 99)
											{
												// Only r = 99 reaches here, which gives prefab 9 its
												// one percent.
												obj = Instantiate (FishesPrefab [9]) as GameObject;
												obj.name = poolKeys [9];

												m_InGameFish [i] = obj;

											}
				


				//부모 설정
				m_InGameFish[i].transform.SetParent(base.transform);

				//전체 물고기 리스트의 인덱스를 저장
				m_InGameFish[i].GetComponent<Fish> ().ListIndex = i;
			}
		}
	}
}
