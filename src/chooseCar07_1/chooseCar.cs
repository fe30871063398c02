/*
 * Runs the car-selection screen, where the player browses cars, sees whether each one is owned and
 * buys cars with stored money. The browse buttons move the shared index current_showCar through
 * 1..total_car_numb with wraparound. check_has_bought then redraws the lock, buy button, labels
 * and model from totalALL.yourCar_has_Bought, and check_haveCar shows the ownership sign from
 * PlayerPrefs. buy_car updates both storage and the in-memory flag, then runs the same refresh.
 */
using UnityEngine;

public class chooseCar : MonoBehaviour {
				public			GameObject	sign_haveCar;
				public			GameObject	car_buy_Button;
				public			GameObject	suc_sign;
				public			GameObject	fail_sign;
				public			GameObject	car_lock;
				public			GameObject	labelCar_back;
				public			GameObject[]	car_labels;
				public			GameObject[]	car_models;
				public			int		total_car_numb = 5;
				/// <summary>
				/// Static, so the selected car persists across instances and other scripts can read
				/// it; values start at 1, not 0.
				/// </summary>
				public static	int		current_showCar = 1;
				/// <summary>
				/// Indexed by car number, so element 0 is unused; car 3 costs 20.
				/// </summary>
				public			int[]	carPriceNew = new int[6] { 0 , 10 , 20 , 40 , 80 , 150 };
				private			bool	has_bought = true;

	void Start () {
		suc_sign.SetActive(false);
		fail_sign.SetActive(false);
		check_has_bought(current_showCar);
	}

	void Update () {
	}
	
	public void check_has_bought ( int current_showCar ) {
		if ( totalALL.yourCar_has_Bought[current_showCar] == 1 ) {
			has_bought = true;
			car_lock.active = false;
			car_buy_Button.SetActiveRecursively(false);
		} else {
			has_bought = false;
			car_lock.active = true;
			car_buy_Button.SetActiveRecursively(true);
		}

		// The loops read car_models and car_labels from index 1 to totalALL.Car_nb, so both arrays
		// need at least Car_nb+1 elements.
		for ( int a=1 ; a<=totalALL.Car_nb ; a++ ) {
			if ( current_showCar != a )  car_models[a].SetActiveRecursively(false);
			else  car_models[a].SetActiveRecursively(true);
		}

		// A label appears only for the selected car, and only while that car is unbought.
		for ( int b=1 ; b<=totalALL.Car_nb ; b++ ) {
			if ( current_showCar != b )  car_labels[b].SetActiveRecursively(false);
			else if ( !has_bought )  car_labels[b].SetActiveRecursively(true);
			else  car_labels[b].SetActiveRecursively(false);
		}

		if ( has_bought ) labelCar_back.active = false;
		else  labelCar_back.active = true;
	}
	
	public void nextCar_button () {
		// Wraps forward: with total_car_numb 5, car 5 goes to 1.
		if ( current_showCar <= total_car_numb-1 )  current_showCar = current_showCar + 1;
		else  current_showCar = 1;

		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}

	public void lastCar_button () {
		// Wraps backward: car 1 goes to total_car_numb.
		if ( current_showCar > 1 )  current_showCar = current_showCar - 1;
		else  current_showCar = total_car_numb;

		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}

	public void buy_car () {
		if ( totalALL.your_money >= carPriceNew[current_showCar] ) {
			car_buy_Button.SetActiveRecursively(false);
			// Example: with 30 money, buying car 3 at price 20 leaves 10, which is persisted on
			// the next lines.
			totalALL.your_money -= carPriceNew[current_showCar];
			PlayerPrefs.SetInt("Car" + current_showCar , 1);
			PlayerPrefs.SetInt("your_money" , totalALL.your_money);
			totalALL.yourCar_has_Bought[current_showCar] = 1;
			PlayerPrefs.Save();
			check_has_bought(current_showCar);
			suc_sign.SetActive(true);

			// Runs after the PlayerPrefs write above, so the ownership sign reads the new value.
			check_haveCar(current_showCar);
		} else {
			fail_sign.SetActive(true);
		}
	}

	public void return_Btn () {
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 3;
		for ( int a=1 ; a <= totalALL.Car_nb ; a++ )  car_models[a].SetActiveRecursively(false);
	}

	public void chooseCar_Btn () {
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 3;
		for ( int a=1 ; a <= totalALL.Car_nb ; a++ )  car_models[a].SetActiveRecursively(false);
	}

	/// <summary>
	/// Returns to car 1 and hides both purchase-result signs.
	/// </summary>
	public void reset_parameter () {
		current_showCar = 1;
		sign_haveCar.SetActiveRecursively(true);
		suc_sign.SetActive(false);
		fail_sign.SetActive(false);
		check_has_bought(current_showCar);
	}

	void check_haveCar ( int currentCar ) {
		if ( PlayerPrefs.GetInt("Car"+currentCar) == 1 )  sign_haveCar.SetActiveRecursively(true);
		else  sign_haveCar.SetActiveRecursively(false);
	}
}
